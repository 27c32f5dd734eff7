/*
 * Exercises the conversion side of the program: a reference DICOM file read into Study and Series,
 * a generated PNG written out as a one-frame DICOM file through Converter.CreateDicom, and the
 * UIDs that Converter.GenerateUID builds. The export tests share ExportImage, which keeps the
 * order the converter needs: fresh settings, the reference series, the image added to
 * Project.assets, Converter.currentSyntax set, and only then CreateDicom. The written file is
 * opened again with DicomFile.Open for checking. Project, Converter and M2D are static, so each
 * test that converts or builds UIDs first calls TestSetup.NewSettings and then sets the static
 * fields it depends on.
 */
using Dicom;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace Media2DICOM.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Runs once for each option handed to TestSetup.ReferenceDicom. Both files must give the
        /// same study and series fields.
        /// </summary>
        [Theory]
        [InlineData("+te")]
        [InlineData("+ti")]
        public void ReferenceFileGivesStudyAndSeries(string syntaxOption)
        {
            var dataset = DicomFile.Open(TestSetup.ReferenceDicom(syntaxOption)).Dataset;
            var study = new Study(dataset);
            var series = new Series(study, dataset);

            // Study holds the name with a space between its parts. The exported dataset in the
            // next tests carries the same name with a caret, so the caret form is what gets
            // written.
            Assert.Equal("DOE JANE", study.patientName);
            Assert.Equal("PID001", study.patientID);
            Assert.Equal("1.2.826.0.1.3680043.2.1143.1.1", study.instanceUID);
            Assert.Equal("ACC12345", study.accession);
            Assert.Equal("20240115", study.date);
            Assert.Equal("", study.institution);
            Assert.Equal("Knee series", series.description);
            Assert.Equal("OT", series.modality);
            // Building the Series with this study is what puts it into study.series. Assert.Same
            // checks that the one entry is this very object, not a copy.
            Assert.Same(series, Assert.Single(study.series));
        }

        /// <summary>
        /// Each call makes a new folder, so several pictures can share the name picture.png. The
        /// last assertion of the export test depends on that.
        /// </summary>
        private static string NewPicture(int width, int height)
        {
            var path = Path.Combine(TestSetup.NewFolder(), "picture.png");
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.CornflowerBlue);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// The width and height of 33 by 21 differ on purpose, so that Rows (21, the height) and
        /// Columns (33, the width) cannot be swapped unnoticed.
        /// </summary>
        private static DicomDataset ExportImage(DicomTransferSyntax syntax, string output)
        {
            TestSetup.NewSettings();
            var series = TestSetup.ReferenceSeries();
            var image = new Image(NewPicture(33, 21));
            Project.assets.Add(image);
            Converter.currentSyntax = syntax;
            // The accession given here, ACC99, must replace the reference study's ACC12345 in the
            // output.
            Converter.CreateDicom(image, output, series.study, series, "RM2D: Knee series", "ACC99");
            return DicomFile.Open(output).Dataset;
        }

        [Fact]
        public void ImageExportWritesOneFrameDicomWithTheReferencePatient()
        {
            var output = Path.Combine(TestSetup.NewFolder(), "out.dcm");
            var dataset = ExportImage(DicomTransferSyntax.JPEGProcess1, output);

            Assert.Equal("DOE^JANE", dataset.GetValue<string>(DicomTag.PatientName, 0));
            Assert.Equal("1.2.826.0.1.3680043.2.1143.1.1", dataset.GetValue<string>(DicomTag.StudyInstanceUID, 0));
            Assert.Equal("ACC99", dataset.GetValue<string>(DicomTag.AccessionNumber, 0));
            Assert.Equal("OT", dataset.GetValue<string>(DicomTag.Modality, 0));
            // The expected value is the stub's MultiFrameTrueColorSecondaryCaptureImageStorage.
            Assert.Equal("1.2.840.10008.5.1.4.1.1.7.4", dataset.GetValue<string>(DicomTag.SOPClassUID, 0));
            Assert.Equal(DicomTransferSyntax.JPEGProcess1, dataset.InternalTransferSyntax);
            // Baseline JPEG frames are expected as YBR_FULL_422. The lossless test below expects
            // RGB for the same picture.
            Assert.Equal("YBR_FULL_422", dataset.GetValue<string>(DicomTag.PhotometricInterpretation, 0));
            Assert.Equal(21, dataset.GetValue<int>(DicomTag.Rows, 0));
            Assert.Equal(33, dataset.GetValue<int>(DicomTag.Columns, 0));
            Assert.Equal(1, dataset.GetValue<int>(DicomTag.NumberOfFrames, 0));
            // PixelData must be a single element in encapsulated form, that is, a fragment
            // sequence, holding exactly one fragment.
            var frame = Assert.Single(Assert.IsType<DicomOtherByteFragment>(Assert.Single(dataset, i => i.Tag.Equals(DicomTag.PixelData))).Fragments);
            var preview = File.ReadAllBytes(Project.image_previews[0]);
            // The preview JPEG itself, padded to an even length.
            Assert.Equal(preview.Length + preview.Length % 2, frame.Data.Length);
            // Only the leading preview.Length bytes are compared, so the padding byte is left out
            // of the check.
            Assert.Equal(preview, frame.Data.Take(preview.Length));
            // dcmtk reads the file and decodes its JPEG frame.
            TestSetup.RunProgram("dcmdjpeg", $"\"{output}\" \"{output}.raw\"");
            // A picture of the same name from another folder gets a preview of its own.
            Assert.NotEqual(Project.image_previews[0], new Image(NewPicture(5, 7)).converted_paths[0]);
        }

        [Fact]
        public void LosslessJpegFramesAreRgb()
        {
            var dataset = ExportImage(DicomTransferSyntax.JPEGProcess14SV1, Path.Combine(TestSetup.NewFolder(), "out.dcm"));
            Assert.Equal(DicomTransferSyntax.JPEGProcess14SV1, dataset.InternalTransferSyntax);
            Assert.Equal("RGB", dataset.GetValue<string>(DicomTag.PhotometricInterpretation, 0));
        }

        [Fact]
        public void GeneratedUIDsStayWithin64CharactersAndCount()
        {
            TestSetup.NewSettings();
            // 123456 must appear in the UID right after 560129, as the regex below and the group
            // UID both show.
            M2D.InstanceID = 123456;
            // This reference is 50 characters long. The tail the regex requires takes at least 39
            // (.560129, .123456, .899, a period with 18 digits, and a period with one or more
            // counter digits), so at most 25 characters of the reference can remain.
            var longSeries = "1.2.826.0.1.3680043.2.1143.1234567890.1234567890.1";

            var first = Converter.GenerateUID(DicomUidType.SOPInstance, "SOP Instance UID", longSeries, "STUDY7", "899").UID;
            // Two calls in a row must differ only in the counter, which rises by one for each UID
            // built.
            var second = Converter.GenerateUID(DicomUidType.SOPInstance, "SOP Instance UID", longSeries, "STUDY7", "899").UID;
            // With the last argument true and an empty reference, the expected result has no ticks
            // and no counter, only the fixed parts and Project.modelgroup_uid.
            var group = Converter.GenerateUID(DicomUidType.ModelGroup, "Model Group UID", "", "STUDY7", "899", true).UID;

            // A long reference UID is cut at a period, leaving room for the ticks and the counter.
            Assert.True(first.Length <= 64, first);
            Assert.Matches(@"^1\.2\.826\.0\.1\.3680043(\.\d+)*\.560129\.123456\.899\.\d{18}\.\d+$", first);
            int counter = int.Parse(first.Substring(first.LastIndexOf('.') + 1));
            Assert.EndsWith("." + (counter + 1), second);
            // A new project starts the counter again (Project.Clear); the ticks keep its UIDs apart from the first project's.
            Project.count = 1;
            Assert.NotEqual(first, Converter.GenerateUID(DicomUidType.SOPInstance, "SOP Instance UID", longSeries, "STUDY7", "899").UID);
            // A built UID of 62 characters with a two-digit counter.
            Project.count = 10;
            var near = Converter.GenerateUID(DicomUidType.SOPInstance, "SOP Instance UID", "1.2.826.0.1.3680043.2.114.5", "STUDY7", "899").UID;
            // The check also rules out a cut that leaves a trailing period in place of a
            // component.
            Assert.True(near.Length <= 64 && !near.EndsWith("."), near);
            // The group UID is built on this program's root and the project's constant suffix.
            Assert.Equal($"{M2D.MineliaUID}.560129.123456.899.{Project.modelgroup_uid}", group);
        }
    }
}
