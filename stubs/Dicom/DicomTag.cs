// Stand-in for fo-dicom's DicomTag (library not served here): the tags this program uses, with the
// value representations of dcmtk's data dictionary (/usr/share/libdcmtk17/dicom.dic).
using System;
using System.Collections.Generic;

namespace Dicom
{
    public sealed class DicomTag : IComparable<DicomTag>
    {
        // Declared before the tags below, so it exists when their constructors register them.
        private static readonly Dictionary<uint, string> KnownVRs = new Dictionary<uint, string>();

        public ushort Group { get; }
        public ushort Element { get; }

        /// <summary>The dictionary VR of this tag, or UN for a tag this stand-in does not know.</summary>
        public string VR => KnownVRs.TryGetValue(Key, out var vr) ? vr : "UN";

        internal uint Key => ((uint)Group << 16) | Element;

        public DicomTag(ushort group, ushort element)
        {
            Group = group;
            Element = element;
        }

        private DicomTag(ushort group, ushort element, string vr) : this(group, element)
        {
            KnownVRs[Key] = vr;
        }

        public int CompareTo(DicomTag other) => Key.CompareTo(other.Key);
        /// <summary>
        /// fo-dicom's DicomTag also holds a private creator, which its equality test compares for
        /// private tags, but here a tag is just its group and element, so two tags with the same
        /// numbers always compare equal.
        /// </summary>
        public override bool Equals(object obj) => obj is DicomTag tag && tag.Key == Key;
        public override int GetHashCode() => (int)Key;
        public override string ToString() => $"({Group:X4},{Element:X4})";

        public static readonly DicomTag FileMetaInformationGroupLength = new DicomTag(0x0002, 0x0000, "UL");
        public static readonly DicomTag FileMetaInformationVersion = new DicomTag(0x0002, 0x0001, "OB");
        public static readonly DicomTag MediaStorageSOPClassUID = new DicomTag(0x0002, 0x0002, "UI");
        public static readonly DicomTag MediaStorageSOPInstanceUID = new DicomTag(0x0002, 0x0003, "UI");
        public static readonly DicomTag TransferSyntaxUID = new DicomTag(0x0002, 0x0010, "UI");
        public static readonly DicomTag ImplementationClassUID = new DicomTag(0x0002, 0x0012, "UI");
        public static readonly DicomTag SpecificCharacterSet = new DicomTag(0x0008, 0x0005, "CS");
        public static readonly DicomTag ImageType = new DicomTag(0x0008, 0x0008, "CS");
        public static readonly DicomTag SOPClassUID = new DicomTag(0x0008, 0x0016, "UI");
        public static readonly DicomTag SOPInstanceUID = new DicomTag(0x0008, 0x0018, "UI");
        public static readonly DicomTag StudyDate = new DicomTag(0x0008, 0x0020, "DA");
        public static readonly DicomTag SeriesDate = new DicomTag(0x0008, 0x0021, "DA");
        public static readonly DicomTag ContentDate = new DicomTag(0x0008, 0x0023, "DA");
        public static readonly DicomTag AcquisitionDateTime = new DicomTag(0x0008, 0x002A, "DT");
        public static readonly DicomTag StudyTime = new DicomTag(0x0008, 0x0030, "TM");
        public static readonly DicomTag SeriesTime = new DicomTag(0x0008, 0x0031, "TM");
        public static readonly DicomTag ContentTime = new DicomTag(0x0008, 0x0033, "TM");
        public static readonly DicomTag AccessionNumber = new DicomTag(0x0008, 0x0050, "SH");
        public static readonly DicomTag QueryRetrieveLevel = new DicomTag(0x0008, 0x0052, "CS");
        public static readonly DicomTag Modality = new DicomTag(0x0008, 0x0060, "CS");
        public static readonly DicomTag ConversionType = new DicomTag(0x0008, 0x0064, "CS");
        public static readonly DicomTag Manufacturer = new DicomTag(0x0008, 0x0070, "LO");
        public static readonly DicomTag InstitutionName = new DicomTag(0x0008, 0x0080, "LO");
        public static readonly DicomTag InstitutionAddress = new DicomTag(0x0008, 0x0081, "ST");
        public static readonly DicomTag ReferringPhysicianName = new DicomTag(0x0008, 0x0090, "PN");
        public static readonly DicomTag CodeValue = new DicomTag(0x0008, 0x0100, "SH");
        public static readonly DicomTag CodingSchemeDesignator = new DicomTag(0x0008, 0x0102, "SH");
        public static readonly DicomTag CodeMeaning = new DicomTag(0x0008, 0x0104, "LO");
        public static readonly DicomTag ContextUID = new DicomTag(0x0008, 0x0117, "UI");
        public static readonly DicomTag StudyDescription = new DicomTag(0x0008, 0x1030, "LO");
        public static readonly DicomTag SeriesDescription = new DicomTag(0x0008, 0x103E, "LO");
        public static readonly DicomTag PhysiciansOfRecord = new DicomTag(0x0008, 0x1048, "PN");
        public static readonly DicomTag ManufacturerModelName = new DicomTag(0x0008, 0x1090, "LO");
        public static readonly DicomTag ReferencedStudySequence = new DicomTag(0x0008, 0x1110, "SQ");
        public static readonly DicomTag ReferencedSeriesSequence = new DicomTag(0x0008, 0x1115, "SQ");
        public static readonly DicomTag ReferencedInstanceSequence = new DicomTag(0x0008, 0x114A, "SQ");
        public static readonly DicomTag ReferencedSOPClassUID = new DicomTag(0x0008, 0x1150, "UI");
        public static readonly DicomTag ReferencedSOPInstanceUID = new DicomTag(0x0008, 0x1155, "UI");
        public static readonly DicomTag RecommendedDisplayFrameRate = new DicomTag(0x0008, 0x2144, "IS");
        public static readonly DicomTag PatientName = new DicomTag(0x0010, 0x0010, "PN");
        public static readonly DicomTag PatientID = new DicomTag(0x0010, 0x0020, "LO");
        public static readonly DicomTag IssuerOfPatientID = new DicomTag(0x0010, 0x0021, "LO");
        public static readonly DicomTag PatientBirthDate = new DicomTag(0x0010, 0x0030, "DA");
        public static readonly DicomTag PatientSex = new DicomTag(0x0010, 0x0040, "CS");
        public static readonly DicomTag PatientAge = new DicomTag(0x0010, 0x1010, "AS");
        public static readonly DicomTag PatientWeight = new DicomTag(0x0010, 0x1030, "DS");
        public static readonly DicomTag CineRate = new DicomTag(0x0018, 0x0040, "IS");
        public static readonly DicomTag DeviceSerialNumber = new DicomTag(0x0018, 0x1000, "LO");
        public static readonly DicomTag SoftwareVersions = new DicomTag(0x0018, 0x1020, "LO");
        public static readonly DicomTag FrameTime = new DicomTag(0x0018, 0x1063, "DS");
        public static readonly DicomTag PreferredPlaybackSequencing = new DicomTag(0x0018, 0x1244, "US");
        public static readonly DicomTag StudyInstanceUID = new DicomTag(0x0020, 0x000D, "UI");
        public static readonly DicomTag SeriesInstanceUID = new DicomTag(0x0020, 0x000E, "UI");
        public static readonly DicomTag StudyID = new DicomTag(0x0020, 0x0010, "SH");
        public static readonly DicomTag SeriesNumber = new DicomTag(0x0020, 0x0011, "IS");
        public static readonly DicomTag InstanceNumber = new DicomTag(0x0020, 0x0013, "IS");
        public static readonly DicomTag PatientOrientation = new DicomTag(0x0020, 0x0020, "CS");
        public static readonly DicomTag FrameOfReferenceUID = new DicomTag(0x0020, 0x0052, "UI");
        public static readonly DicomTag Laterality = new DicomTag(0x0020, 0x0060, "CS");
        public static readonly DicomTag PositionReferenceIndicator = new DicomTag(0x0020, 0x1040, "LO");
        public static readonly DicomTag NumberOfSeriesRelatedInstances = new DicomTag(0x0020, 0x1209, "IS");
        public static readonly DicomTag SamplesPerPixel = new DicomTag(0x0028, 0x0002, "US");
        public static readonly DicomTag PhotometricInterpretation = new DicomTag(0x0028, 0x0004, "CS");
        public static readonly DicomTag PlanarConfiguration = new DicomTag(0x0028, 0x0006, "US");
        public static readonly DicomTag NumberOfFrames = new DicomTag(0x0028, 0x0008, "IS");
        public static readonly DicomTag FrameIncrementPointer = new DicomTag(0x0028, 0x0009, "AT");
        public static readonly DicomTag Rows = new DicomTag(0x0028, 0x0010, "US");
        public static readonly DicomTag Columns = new DicomTag(0x0028, 0x0011, "US");
        public static readonly DicomTag BitsAllocated = new DicomTag(0x0028, 0x0100, "US");
        public static readonly DicomTag BitsStored = new DicomTag(0x0028, 0x0101, "US");
        public static readonly DicomTag HighBit = new DicomTag(0x0028, 0x0102, "US");
        public static readonly DicomTag PixelRepresentation = new DicomTag(0x0028, 0x0103, "US");
        public static readonly DicomTag BurnedInAnnotation = new DicomTag(0x0028, 0x0301, "CS");
        public static readonly DicomTag MeasurementUnitsCodeSequence = new DicomTag(0x0040, 0x08EA, "SQ");
        public static readonly DicomTag ConceptNameCodeSequence = new DicomTag(0x0040, 0xA043, "SQ");
        public static readonly DicomTag DocumentTitle = new DicomTag(0x0042, 0x0010, "ST");
        public static readonly DicomTag EncapsulatedDocument = new DicomTag(0x0042, 0x0011, "OB");
        public static readonly DicomTag MIMETypeOfEncapsulatedDocument = new DicomTag(0x0042, 0x0012, "LO");
        public static readonly DicomTag SourceInstanceSequence = new DicomTag(0x0042, 0x0013, "SQ");
        public static readonly DicomTag EncapsulatedDocumentLength = new DicomTag(0x0042, 0x0015, "UL");
        public static readonly DicomTag RecommendedDisplayCIELabValue = new DicomTag(0x0062, 0x000D, "US");
        public static readonly DicomTag RecommendedPresentationOpacity = new DicomTag(0x0066, 0x000C, "FL");
        public static readonly DicomTag ModelModification = new DicomTag(0x0068, 0x7001, "CS");
        public static readonly DicomTag ModelMirroring = new DicomTag(0x0068, 0x7002, "CS");
        public static readonly DicomTag ModelGroupUID = new DicomTag(0x0068, 0x7004, "UI");
        public static readonly DicomTag ContentDescription = new DicomTag(0x0070, 0x0081, "LO");
        public static readonly DicomTag PixelData = new DicomTag(0x7FE0, 0x0010, "OB");
    }
}
