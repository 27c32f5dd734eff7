// Stand-in for Windows Media Player's WMPLib interop (COM, not on Linux): a media item's real
// duration, read with ffprobe.
using System.Globalization;

namespace WMPLib
{
    public interface IWMPMedia
    {
        double duration { get; }
    }

    public interface IWMPPlayer4
    {
        IWMPMedia newMedia(string bstrURL);
    }

    public class WindowsMediaPlayer : IWMPPlayer4
    {
        public IWMPMedia newMedia(string bstrURL) => new Media(bstrURL);

        private class Media : IWMPMedia
        {
            public double duration { get; }

            public Media(string file)
            {
                var output = Stubs.ExternalProgram.Run("ffprobe", "-v", "error", "-show_entries", "format=duration", "-of", "default=noprint_wrappers=1:nokey=1", file);
                duration = double.Parse(output.Trim(), CultureInfo.InvariantCulture);
            }
        }
    }
}
