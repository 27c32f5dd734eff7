// Stand-in for MediaInfo.DotNetWrapper (not served here): the program builds one for a video and
// reads nothing from it.
namespace MediaInfo.DotNetWrapper
{
    public class MediaInfoWrapper
    {
        public MediaInfoWrapper(string filePath) { }
    }
}
