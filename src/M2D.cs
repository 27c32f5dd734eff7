/*
 * Holds application-wide static state: the loaded settings, an instance ID, the assembly name and
 * version, and per-user paths for configuration and error logs under the roaming application-data
 * folder.
 */
using System;
using System.IO;

namespace Media2DICOM
{
    class M2D
    {
        public static Settings Settings;
        public static int InstanceID;
        public static string Name { get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name; } }
        public static string Version { get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
        public static string AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Media2DICOM\\");
        public static string ConfigPath = AppDataPath + "config.evtatro";
        /// <summary>
        /// Evaluated once when the type is first used, so every error in one run goes to the same
        /// log file, named after that moment's file time.
        /// </summary>
        public static string ErrorPath = String.Format("{0}{1}-{2}.log", AppDataPath, "error", DateTime.UtcNow.ToFileTime().ToString());

        public static void ClearInstanceCache()
        {
            // Deletes the directory recursively. Asking for instanceCacheDirectory creates it, so a
            // directory already gone is no error.
            Directory.Delete(Settings.instanceCacheDirectory, true);
        }

        public static readonly string MineliaUID = "1.3.6.1.4.1.59482";
    }
}
