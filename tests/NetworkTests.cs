using Xunit;

namespace Media2DICOM.Tests
{
    /// <summary>Against the test DICOM server of stubs/dcmqrscp.cfg, which must be running.</summary>
    public class NetworkTests
    {
        public static readonly Server Pacs = new Server("127.0.0.1", 11112, "M2DPACS", "Test server");

        [Fact]
        public async System.Threading.Tasks.Task ServerCheckAnswersWhetherTheServerEchoes()
        {
            TestSetup.NewSettings();
            Assert.True(await Validation.Server(Pacs));
            Assert.False(await Validation.Server(new Server("127.0.0.1", 11113, "M2DPACS", "Closed port")));
            Assert.False(await Validation.Server(new Server("127.0.0.1", 11112, "NOT_THE_PACS", "Wrong AE title")));
        }
    }
}
