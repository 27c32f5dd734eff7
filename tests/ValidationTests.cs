/*
 * Validation.AETitle accepts AE titles of up to 16 characters with no spaces or non-ASCII letters,
 * together with a numeric port from 0 to 65535.
 */
using Xunit;

namespace Media2DICOM.Tests
{
    public class ValidationTests
    {
        [Theory]
        [InlineData("SIXTEEN_CHARS_AE", "65535", true)]
        [InlineData("SEVENTEEN_CHARS_A", "104", false)]
        [InlineData("WITH SPACE", "104", false)]
        [InlineData("PACSÉ", "104", false)]
        [InlineData("M2DPACS", "65536", false)]
        [InlineData("M2DPACS", "-1", false)]
        [InlineData("M2DPACS", "port", false)]
        public void AETitleFollowsTheDicomRules(string aeTitle, string port, bool valid)
        {
            Assert.Equal(valid, Validation.AETitle(aeTitle, port));
        }
    }
}
