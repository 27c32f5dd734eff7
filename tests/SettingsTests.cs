/*
 * Checks two things. Settings.Save writes JSON that Newtonsoft reads back with the same client,
 * paths, limits and servers. The cache folders are built under the export path from
 * M2D.InstanceID, which NewSettings sets to 4242.
 */
using Newtonsoft.Json;
using System.IO;
using Xunit;

namespace Media2DICOM.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAsLoadSettingsReadsThem()
        {
            var settings = TestSetup.NewSettings();
            // Redirects the config file into a temporary folder so Save writes there.
            M2D.ConfigPath = Path.Combine(TestSetup.NewFolder(), "config.evtatro");
            var server = new Server("127.0.0.1", 11112, "M2DPACS", "Test server");
            settings.client = new Client("M2DTEST", 4006);
            settings.servers.Add(server);
            settings.selectedServer = server;
            settings.uploadWarning = 300;
            settings.Save();

            var read = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(M2D.ConfigPath));

            Assert.Equal("M2DTEST", read.client.aeTitle);
            Assert.Equal(4006, read.client.port);
            Assert.Equal(settings.exportPath, read.exportPath);
            Assert.Equal(300, read.uploadWarning);
            // 4000 and 899 are the values NewSettings passed to the Settings constructor.
            Assert.Equal(4000, read.uploadLimit);
            Assert.Equal(899, read.seriesNumber);
            Assert.Equal(server, Assert.Single(read.servers));
            // Equal by value, so the saved selection is found again in the export list.
            Assert.Equal(read.servers[0], read.selectedServer);
        }

        [Fact]
        public void CacheFoldersLieUnderTheExportPathAndOutliveAClear()
        {
            var settings = TestSetup.NewSettings();
            var instance = Path.Combine(settings.exportPath, "4242");

            // "4242" is the InstanceID set by NewSettings.
            Assert.StartsWith(instance, settings.assetCache);
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), settings.dicomCache);
            // After one clear the instance's assets folder is gone; a second clear follows, after
            // which a file can again be written into assetCache.
            M2D.ClearInstanceCache();
            Assert.False(Directory.Exists(Path.Combine(instance, "assets")));
            M2D.ClearInstanceCache();
            File.WriteAllText(settings.assetCache + "frame.jpg", "");
            Assert.True(File.Exists(Path.Combine(instance, "assets", "frame.jpg")));
        }
    }
}
