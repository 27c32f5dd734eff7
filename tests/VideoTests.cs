/*
 * Builds Video assets from a generated 4-second, 10 fps, 64 × 48 clip and checks the rate,
 * duration and frame count read from it. The export test samples frames into the asset cache as
 * JPEGs, adds their paths to converted_paths, and checks the multi-frame timing and size tags that
 * CreateDicom writes. dcmdjpeg must then decode the output.
 */
using Dicom;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Media2DICOM.Tests
{
    public class VideoTests
    {
        [Fact]
        public void VideoReadsRateDurationAndFrames()
        {
            TestSetup.NewSettings();
            var video = new Video(TestSetup.Clip()) { sampleRate = 2 };

            Assert.Equal(FileType.video, video.file_type);
            Assert.Equal(10, video.frameRate);
            Assert.Equal(4, video.duration);
            Assert.Equal(40, video.frame_count);
            // 200 ms is 1000 / 10 fps times the sample rate of 2.
            Assert.Equal(200f, video.frameTiming);
        }

        [Fact]
        public void VideoExportHoldsTheSampledFrames()
        {
            TestSetup.NewSettings();
            var series = TestSetup.ReferenceSeries();
            var video = new Video(TestSetup.Clip()) { sampleRate = 2 };
            Project.assets.Add(video);
            // As FormInitial.GetVideoFrames does: read from frame 0 on, keep every second frame.
            using (var reader = Converter.LoadVideo(video.source_path))
            {
                reader.ReadVideoFrame(0);
                // Of 10 frames read, i = 0, 2, 4, 6 and 8 are kept, giving 5 frames.
                for (int i = 0; i < 10; i++)
                {
                    using (Bitmap frame = reader.ReadVideoFrame())
                    {
                        if (i % video.sampleRate == 0)
                        {
                            var path = $"{M2D.Settings.assetCache}{i}.jpg";
                            frame.Save(path, ImageFormat.Jpeg);
                            video.converted_paths.Add(path);
                        }
                    }
                }
            }
            Converter.currentSyntax = DicomTransferSyntax.JPEGProcess1;
            var output = Path.Combine(TestSetup.NewFolder(), "video.dcm");

            Converter.CreateDicom(video, output, series.study, series, "RM2D: video", "ACC1");

            var dataset = DicomFile.Open(output).Dataset;
            Assert.Equal(5, dataset.GetValue<int>(DicomTag.NumberOfFrames, 0));
            Assert.Equal("200", dataset.GetValue<string>(DicomTag.FrameTime, 0));
            // A cine rate of 5 is 10 fps divided by the sample rate of 2.
            Assert.Equal("5", dataset.GetValue<string>(DicomTag.CineRate, 0));
            // The increment pointer names the FrameTime tag, so frames step by the 200 ms frame
            // time.
            Assert.Equal("(0018,1063)", dataset.GetValue<string>(DicomTag.FrameIncrementPointer, 0));
            Assert.Equal(48, dataset.GetValue<int>(DicomTag.Rows, 0));
            Assert.Equal(64, dataset.GetValue<int>(DicomTag.Columns, 0));
            Assert.Equal("DV", dataset.GetValue<string>(DicomTag.ConversionType, 0));
            // RunProgram fails the test unless dcmdjpeg exits with 0, so the frames must decode as
            // JPEG.
            TestSetup.RunProgram("dcmdjpeg", $"\"{output}\" \"{output}.raw\"");
        }
    }
}
