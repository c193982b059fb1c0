// Stand-in for the GData .NET client library's Media RSS elements (Google.GData.Extensions.MediaRss).
using Google.GData.Extensions;

namespace Google.GData.Extensions.MediaRss
{
    public class MediaDescription : SimpleElement
    {
    }

    public class MediaThumbnail : SimpleElement
    {
        public string Url { get; set; }
    }

    public class MediaPlayer : SimpleElement
    {
        public string Url { get; set; }
    }

    public class MediaContent : SimpleElement
    {
        public string Url { get; set; }
    }
}
