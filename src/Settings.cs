using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Media2DICOM
{
    /// <summary>
    /// The user's settings, saved as JSON to M2D.ConfigPath. The constructor's parameter names match
    /// the saved members, so Newtonsoft.Json reads a saved file back through it.
    /// </summary>
    public class Settings
    {
        public Client client;
        public List<Server> servers = new List<Server>();
        public Server selectedServer;
        public string exportPath;
        public int uploadWarning;
        public int uploadLimit;
        public int seriesNumber;

        [JsonIgnore]
        public string softwareVersion => M2D.Version;

        /// <summary>
        /// This instance's cache folder under exportPath, named by M2D.InstanceID. The cache folders
        /// are created whenever they are asked for, so they exist after a clear.
        /// </summary>
        [JsonIgnore]
        public string instanceCacheDirectory => Directory.CreateDirectory(Path.Combine(exportPath, M2D.InstanceID.ToString())).FullName;

        /// <summary>Ends in a separator, as callers append file names to it.</summary>
        [JsonIgnore]
        public string assetCache => CacheFolder("assets");

        /// <summary>Ends in a separator, as callers append file names to it.</summary>
        [JsonIgnore]
        public string dicomCache => CacheFolder("dicom");

        public Settings(Client client, string exportPath, int uploadWarning, int uploadLimit, int seriesNumber)
        {
            this.client = client;
            this.exportPath = exportPath;
            this.uploadWarning = uploadWarning;
            this.uploadLimit = uploadLimit;
            this.seriesNumber = seriesNumber;
        }

        private string CacheFolder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(instanceCacheDirectory, name)).FullName + Path.DirectorySeparatorChar;
        }

        public void Save()
        {
            File.WriteAllText(M2D.ConfigPath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        public void RemoveServer(Server server)
        {
            servers.Remove(server);
            if (server.Equals(selectedServer))
            {
                selectedServer = null;
            }
        }
    }
}
