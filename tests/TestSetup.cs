using System;
using System.IO;
using Xunit;

// The program keeps its state in static fields (M2D.Settings, Project), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Media2DICOM.Tests
{
    /// <summary>Points the program's settings and caches at a fresh temporary folder.</summary>
    static class TestSetup
    {
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "m2d-tests", Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Settings NewSettings()
        {
            M2D.InstanceID = 4242;
            M2D.Settings = new Settings(new Client(), NewFolder(), 256, 4000, 899);
            Project.Clear();
            return M2D.Settings;
        }
    }
}
