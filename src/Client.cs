namespace Media2DICOM
{
    /// <summary>
    /// This program's own DICOM application entity: the AE title it calls from, and its port.
    /// </summary>
    public class Client
    {
        public string aeTitle { get; set; }
        public int port { get; set; }

        public Client() : this("MEDIA2DICOM", 104) { }

        public Client(string aeTitle, int port)
        {
            this.aeTitle = aeTitle;
            this.port = port;
        }
    }
}
