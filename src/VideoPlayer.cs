/*
 * Holds playback state for one video: the video, the current frame index, and playing and
 * scrubbing flags; currentFrame stores any value unchecked.
 */
using Accord.Video.FFMPEG;

namespace Media2DICOM
{
    class VideoPlayer
    {
        private Video _video;
        private int _currentFrame;
        private bool _isPlaying;
        private bool _isScrubbing;

        public int currentFrame
        {
            set { _currentFrame = value; }
            get { return _currentFrame; }
        }

      
    }
}
