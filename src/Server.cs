namespace Media2DICOM
{
    /// <summary>
    /// A DICOM server (PACS). Two servers with the same values are equal, so a saved selection is
    /// found again among the saved servers.
    /// </summary>
    public class Server
    {
        public string ip { get; set; }
        public int port { get; set; }
        public string aeTitle { get; set; }
        public string description { get; set; }

        public Server(string ip, int port, string aeTitle, string description)
        {
            this.ip = ip;
            this.port = port;
            this.aeTitle = aeTitle;
            this.description = description;
        }

        public override bool Equals(object obj)
        {
            return obj is Server server && server.ip == ip && server.port == port
                && server.aeTitle == aeTitle && server.description == description;
        }

        public override int GetHashCode()
        {
            return (ip + ":" + port + "/" + aeTitle + "/" + description).GetHashCode();
        }

        public override string ToString()
        {
            return $"{aeTitle} - {description}";
        }
    }
}
