/*
 * Loads a video asset's metadata: its duration in whole seconds from Windows Media Player, and its
 * frame rate from an FFmpeg reader that is opened and closed at once. From these and a user-set
 * sample rate it derives an estimated frame count and the milliseconds between sampled frames. The
 * first and last selected frames are plain settable values.
 */
using Accord.Video.FFMPEG;
using WMPLib;

namespace Media2DICOM
{
    class Video : Asset
    {
        public int frameRate { get; protected set; }
        public int duration { get; protected set; }

        public int last_frame { get; protected set; }

        /// <summary>
        /// With sampleRate 0 the float division gives infinity, so the timing becomes 0.
        /// </summary>
        public float frameTiming
        {
            get
            {
                // The time between two sampled frames: 30 fps at sampleRate 4 gives 1000/7.5 ≈
                // 133.3 ms.
                return 1000f/((float)frameRate/this.sampleRate);//framerate/sample rate = sample rate in frame ticks
            }
        }
        /// <summary>
        /// Estimated from truncated values: 29.97 fps becomes 29 and 10.9 s becomes 10, giving 290.
        /// </summary>
        public int frame_count
        {
            get
            {
                return frameRate * duration;
            }
        }
        public int sampleRate { get; set; }
        public int first_frame_selected { get; set; }
        public int last_frame_selected { get; set; }


        public Video(string file_path) : base(file_path)
        {
            duration = calculateDuration(file_path);
            var reader = loadVideo(file_path);
            frameRate = ((int)reader.FrameRate.Value);
            reader.Close();
            var res = new MediaInfo.DotNetWrapper.MediaInfoWrapper(file_path);
        }

        #region video functions

        public int calculateDuration(string file)
        {
            IWMPPlayer4 media_player = new WindowsMediaPlayer();

            var media = media_player.newMedia(file);

            return (int)media.duration;
        }
        /// <summary>
        /// On an open failure the reader is disposed before rethrowing; on success the caller owns
        /// it and must close it, as the constructor does.
        /// </summary>
        public VideoFileReader loadVideo(string path)
        {
            VideoFileReader frameGrab = new VideoFileReader();
            try
            {
                frameGrab.Open(path);
            }
            catch
            {
                frameGrab.Dispose();
                throw;
            }

            return frameGrab;
        }

        #endregion
    }
}
