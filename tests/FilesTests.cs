/*
 * Checks the file helpers in Files: GetFileType, GetFileFormat and GetMimeType, which classify a
 * path by its extension; Validate, which decides whether a path is importable media; and
 * ValidateDICOM, which looks for the DICM marker that follows the 128-byte preamble.
 */
using System.IO;
using Xunit;

namespace Media2DICOM.Tests
{
    public class FilesTests
    {
        /// <summary>
        /// Each row fixes all three results for one extension. .dcm has a FileType of its own but
        /// no FileFormat, .txt has neither, and both must still get a MIME type.
        /// </summary>
        [Theory]
        [InlineData("clip.mp4", FileType.video, FileFormat.mp4, "video/mp4")]
        [InlineData("part.stl", FileType.model, FileFormat.stl, "model/stl")]
        [InlineData("part.obj", FileType.model, FileFormat.obj, "model/obj")]
        [InlineData("part.mtl", FileType.model, FileFormat.mtl, "model/mtl")]
        [InlineData("photo.jpg", FileType.image, FileFormat.jpg, "image/jpeg")]
        [InlineData("photo.png", FileType.image, FileFormat.png, "image/png")]
        [InlineData("photo.bmp", FileType.image, FileFormat.bmp, "image/bmp")]
        [InlineData("exam.dcm", FileType.dicom, FileFormat.none, "application/dicom")]
        [InlineData("notes.txt", FileType.none, FileFormat.none, "text/plain")]
        public void TypeFormatAndMimeFollowTheExtension(string path, FileType type, FileFormat format, string mime)
        {
            Assert.Equal(type, Files.GetFileType(path));
            Assert.Equal(format, Files.GetFileFormat(path));
            Assert.Equal(mime, Files.GetMimeType(path));
        }

        [Fact]
        public void FormatIsCaseSensitive()
        {
            // The same name in lower case gives FileFormat.jpg in the theory above, so only the
            // letter case makes the difference.
            Assert.Equal(FileFormat.none, Files.GetFileFormat("PHOTO.JPG"));
        }

        /// <summary>
        /// A .dcm file has a FileType of its own, yet Validate must still reject it; only media
        /// such as pictures pass.
        /// </summary>
        [Theory]
        [InlineData("photo.jpg", true)]
        [InlineData("exam.dcm", false)]
        public void ValidateAcceptsOnlySupportedMedia(string path, bool valid)
        {
            Assert.Equal(valid, Files.Validate(path));
        }

        [Fact]
        public void ValidateDICOMLooksForTheMarkerAfterThePreamble()
        {
            var folder = TestSetup.NewFolder();
            var dicom = Path.Combine(folder, "a.dcm");
            var bytes = new byte[140];
            // The four marker bytes go at offsets 128 to 131, right after a zeroed 128-byte
            // preamble. The 140-byte length leaves room for a few bytes after them.
            System.Text.Encoding.ASCII.GetBytes("DICM").CopyTo(bytes, 128);
            File.WriteAllBytes(dicom, bytes);
            var noMarker = Path.Combine(folder, "b.dcm");
            // This file is long enough to hold the marker, but its bytes are all zero.
            File.WriteAllBytes(noMarker, new byte[200]);
            var shortFile = Path.Combine(folder, "c.dcm");
            // This file is shorter than the preamble, and the expected result is false, not an
            // exception.
            File.WriteAllBytes(shortFile, new byte[10]);

            Assert.True(Files.ValidateDICOM(dicom));
            Assert.False(Files.ValidateDICOM(noMarker));
            Assert.False(Files.ValidateDICOM(shortFile));
            // A file that another program holds open for reading only is read too.
            using (new FileStream(dicom, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.True(Files.ValidateDICOM(dicom));
            }
        }
    }
}
