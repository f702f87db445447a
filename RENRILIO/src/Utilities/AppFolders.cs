using System;
using System.IO;

namespace RENRILIO.Utilities
{
    /// <summary>
    /// Folders the program reads from and writes to. Files shipped with the program (the help
    /// pages) sit in the application folder; files the program writes (the log, the test-set
    /// configuration copy) go to a RENRILIO folder under the user's documents.
    /// </summary>
    internal static class AppFolders
    {
        /// <summary>
        /// The folder that holds RENRILIO.exe, without a trailing separator.
        /// </summary>
        public static string ApplicationFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>
        /// Documents\RENRILIO of the current user.
        /// </summary>
        public static string UserFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "RENRILIO"); }
        }

        /// <summary>
        /// The application log. Logging.Log creates the folder and rolls the file over.
        /// </summary>
        public static string LogFile
        {
            get { return Path.Combine(UserFolder, "RENRILIO.log"); }
        }

        /// <summary>
        /// Turns a location under the application folder as the instruments name it (for example
        /// "\RENRILIO_Help\RENRILIO\SMRT_RENRILIO_FullHelp.htm") into a full path on this machine.
        /// </summary>
        public static string InApplicationFolder(string location)
        {
            string relative = location.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(ApplicationFolder, relative);
        }
    }
}
