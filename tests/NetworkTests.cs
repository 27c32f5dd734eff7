using Dicom;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Media2DICOM.Tests
{
    /// <summary>Against the test DICOM server of stubs/dcmqrscp.cfg, which must be running.</summary>
    public class NetworkTests
    {
        public static readonly Server Pacs = new Server("127.0.0.1", 11112, "M2DPACS", "Test server");
        /// <summary>
        /// Same AE title and host but port 11113, where Validation.Server is expected to return
        /// false.
        /// </summary>
        public static readonly Server ClosedPort = new Server("127.0.0.1", 11113, "M2DPACS", "Closed port");

        [Fact]
        public async Task ServerCheckAnswersWhetherTheServerEchoes()
        {
            TestSetup.NewSettings();
            Assert.True(await Validation.Server(Pacs));
            Assert.False(await Validation.Server(ClosedPort));
        }
    
        [Fact]
        public async Task RemoteReferenceIsFoundAndCopiedIntoTheExport()
        {
            TestSetup.NewSettings();
            // The uploaded reference carries the study and series UIDs that the queries below
            // single out.
            TestSetup.RunProgram("storescu", $"-aec M2DPACS {Pacs.ip} {Pacs.port} \"{TestSetup.ReferenceDicom()}\"");

            // A patient-name query of "DOE" matches the stored "DOE^JANE", which comes back in the
            // form "DOE JANE".
            var study = (await FormDicomQR.FindStudies(Pacs, "DOE", "")).Single(s => s.instanceUID == "1.2.826.0.1.3680043.2.1143.1.1");
            Assert.Equal("DOE JANE", study.patientName);
            Assert.Same(Pacs, study.server);
            Assert.Empty(await FormDicomQR.FindStudies(Pacs, "NOBODY", ""));
            var series = (await FormDicomQR.FindSeries(Pacs, study)).Single(s => s.id == "1.2.826.0.1.3680043.2.1143.1.1.2");
            Assert.Equal("OT", series.modality);

            // The chosen remote series becomes the reference before the image asset is exported.
            FormDicomQR.AddSeriesToReference(series);
            var image = Path.Combine(TestSetup.NewFolder(), "picture.bmp");
            new System.Drawing.Bitmap(16, 8).Save(image, System.Drawing.Imaging.ImageFormat.Bmp);
            Project.assets.Add(new Image(image));
            Converter.currentSyntax = DicomTransferSyntax.JPEGProcess1;
            var output = Path.Combine(TestSetup.NewFolder(), "out.dcm");
            Converter.CreateDicom(Project.asset, output, study, series, "RM2D: remote", "ACC1");

            var dataset = DicomFile.Open(output).Dataset;
            // The patient name reaches the export in DICOM caret form, taken from the remote
            // study.
            Assert.Equal("DOE^JANE", dataset.GetValue<string>(DicomTag.PatientName, 0));
            Assert.Equal(study.instanceUID, dataset.GetValue<string>(DicomTag.StudyInstanceUID, 0));
            Assert.Equal("OT", dataset.GetValue<string>(DicomTag.Modality, 0));
        }
    }
}
