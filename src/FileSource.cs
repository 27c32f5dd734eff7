namespace Media2DICOM {

    // Indicates where the file has been sourced from
    public enum FileSource {
        /// <summary>
        /// local is zero, so an unset FileSource field reads as local.
        /// </summary>
        local,
        filemaker,
        pacs
    }
}
