namespace Media2DICOM {
    /// <summary>
    /// Parsing index 2 gives mm; units shrink as the index grows.
    /// </summary>
    public enum FileUnit {
        // Do not change the order below so that it can be parsed indexed
        m = 0,
        cm = 1,
        mm = 2,
        um = 3
    }
}
