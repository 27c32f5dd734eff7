// Stand-in for fo-dicom's DicomFile (library not served here): a DICOM Part 10 file.
using Dicom.IO.Writer;
using Dicom.Media;
using System.Text;

namespace Dicom
{
    public class DicomFile
    {
        public DicomDataset Dataset { get; }

        public DicomFile(DicomDataset dataset)
        {
            Dataset = dataset;
        }

        public static DicomFile Open(string fileName) => new DicomFile(DicomFileReader.Read(fileName));

        public DicomFile Clone() => new DicomFile(Dataset.Clone());

        /// <summary>Text is always written as UTF-8, so no fallback encoding is used.</summary>
        public void Save(string fileName, Encoding fallbackEncoding) => DicomFileWriter.Write(fileName, Dataset);
    }
}
