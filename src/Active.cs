namespace Media2DICOM
{
    /// <summary>
    /// The reference study and series that the export copies patient and study data from.
    /// </summary>
    class Active
    {
        public static Study study;
        public static Series series;
    }
}
