// Stand-in for fo-dicom's DicomUID, DicomUidType and DicomTransferSyntax (library not served here).
// The UID values are those of the DICOM standard, PS3.6.
using System.Linq;

namespace Dicom
{
    public enum DicomUidType
    {
        SOPClass,
        SOPInstance,
        ContextGroupName,
        ModelGroup
    }

    /// <summary>
    /// Unlike fo-dicom's DicomUID, which compares two UIDs by their value, this stub does not
    /// override Equals, so two instances with the same value are equal only when they are the same
    /// object.
    /// </summary>
    public class DicomUID
    {
        public static readonly DicomUID MultiFrameTrueColorSecondaryCaptureImageStorage = new DicomUID("1.2.840.10008.5.1.4.1.1.7.4", "Multi-frame True Color Secondary Capture Image Storage", DicomUidType.SOPClass, false);
        public static readonly DicomUID EncapsulatedSTLStorage = new DicomUID("1.2.840.10008.5.1.4.1.1.104.3", "Encapsulated STL Storage", DicomUidType.SOPClass, false);
        // CID 7063 Model Scale Units.
        public static readonly DicomUID ModelScaleUnits7063 = new DicomUID("1.2.840.10008.6.1.1204", "Model Scale Units", DicomUidType.ContextGroupName, false);

        public string UID { get; }

        /// <summary>The name, type and retired flag only describe the UID; its value is all that is written.</summary>
        public DicomUID(string uid, string name, DicomUidType type, bool retired)
        {
            UID = uid;
        }

        public override string ToString() => UID;
    }

    /// <summary>
    /// This stub names only ten syntaxes, far fewer than fo-dicom. It has no Equals override, so
    /// comparisons such as those in the tests hold only because Parse hands back these shared
    /// instances.
    /// </summary>
    public sealed class DicomTransferSyntax
    {
        public static readonly DicomTransferSyntax ImplicitVRLittleEndian = new DicomTransferSyntax("1.2.840.10008.1.2", false, false);
        public static readonly DicomTransferSyntax ExplicitVRLittleEndian = new DicomTransferSyntax("1.2.840.10008.1.2.1", true, false);
        public static readonly DicomTransferSyntax JPEGProcess1 = new DicomTransferSyntax("1.2.840.10008.1.2.4.50", true, true);
        public static readonly DicomTransferSyntax JPEGProcess2_4 = new DicomTransferSyntax("1.2.840.10008.1.2.4.51", true, true);
        public static readonly DicomTransferSyntax JPEGProcess14 = new DicomTransferSyntax("1.2.840.10008.1.2.4.57", true, true);
        public static readonly DicomTransferSyntax JPEGProcess14SV1 = new DicomTransferSyntax("1.2.840.10008.1.2.4.70", true, true);
        public static readonly DicomTransferSyntax JPEGLSLossless = new DicomTransferSyntax("1.2.840.10008.1.2.4.80", true, true);
        public static readonly DicomTransferSyntax JPEG2000Lossless = new DicomTransferSyntax("1.2.840.10008.1.2.4.90", true, true);
        public static readonly DicomTransferSyntax JPEG2000Lossy = new DicomTransferSyntax("1.2.840.10008.1.2.4.91", true, true);
        public static readonly DicomTransferSyntax RLELossless = new DicomTransferSyntax("1.2.840.10008.1.2.5", true, true);

        private static readonly DicomTransferSyntax[] All = { ImplicitVRLittleEndian, ExplicitVRLittleEndian, JPEGProcess1, JPEGProcess2_4, JPEGProcess14, JPEGProcess14SV1, JPEGLSLossless, JPEG2000Lossless, JPEG2000Lossy, RLELossless };

        public string UID { get; }
        public bool IsExplicitVR { get; }
        public bool IsEncapsulated { get; }

        private DicomTransferSyntax(string uid, bool explicitVR, bool encapsulated)
        {
            UID = uid;
            IsExplicitVR = explicitVR;
            IsEncapsulated = encapsulated;
        }

        /// <summary>A syntax this stand-in does not name is read as explicit VR little endian.</summary>
        internal static DicomTransferSyntax Parse(string uid) => All.FirstOrDefault(s => s.UID == uid) ?? ExplicitVRLittleEndian;

        public override string ToString() => UID;
    }
}
