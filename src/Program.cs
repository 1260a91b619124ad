using System;
using System.IO;
using System.Diagnostics;

namespace PatchUpdaterPreloader
{
    class Program
    {
        public static void Main(string[] args)
        {
            // default version
            Version currentVersion = new Version(0, 0, 0);

            // load the version from the local version file
            if (File.Exists("Audiosurf2_Data\\Updater\\version.txt"))
            {
                // Version parsing throws if the file text is not two to four dot-separated
                // integers; an unhandled exception here ends the launcher before the updater
                // starts.
                currentVersion = new Version(File.ReadAllText("Audiosurf2_Data\\Updater\\version.txt"));
            }

            // bail if it doesn't exist and there's no backup
            if (!File.Exists("Audiosurf2_Data\\Updater\\PatchUpdater.exe"))
            {
                if (File.Exists("Audiosurf2_Data\\Updater\\PatchUpdater.exe.bak"))
                {
                    // Renaming consumes the backup, so a later run missing the exe has nothing
                    // left to restore.
                    File.Move("Audiosurf2_Data\\Updater\\PatchUpdater.exe.bak", "Audiosurf2_Data\\Updater\\PatchUpdater.exe");
                }
                else
                {
                    // Without an updater or backup, nothing is started.
                    return;
                }
            }

            //Run the program with args, then quit
            Process.Start("cmd.exe", @"/C start Audiosurf2_Data\Updater\PatchUpdater.exe -current " + currentVersion);
            return;
        }
    }
}
