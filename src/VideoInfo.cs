/*
 * Holds the metadata of one video as a class: title, description, thumbnail, ID, video and player
 * URLs, length, a control string, and playlist and play-now flags. A struct mirrors the same ten
 * fields. It copies each of them in from a VideoInfo and can build a new VideoInfo back out, so a
 * round trip gives a separate object with equal field values.
 */
namespace DesktopTube
{
    public struct VideoInfoStruct
    {
        public bool    ThisPlayList;
   
        public string  Description;
        public int     Length;
        public string  Thumbnail;
        public string  Title;
        public string  VideoID;
        public string  VideoUrl;
        public string  PlayerUrl;
        public string  ThisControl;
        public bool PlayNow;

        /// <summary>
        /// vi must not be null, because every field is read from it directly.
        /// </summary>
        public VideoInfoStruct(VideoInfo vi)
        {
            ThisPlayList = vi.ThisPlayList;


            Description = vi.Description;
            Length      = vi.Length;
            Thumbnail   = vi.Thumbnail;
            Title       = vi.Title;
            VideoID     = vi.VideoID;
            VideoUrl    = vi.VideoUrl;
            PlayerUrl   = vi.PlayerUrl;
            ThisControl = vi.ThisControl;
            PlayNow     = vi.PlayNow;
        }

        public VideoInfo GetVideoInfo()
        {
            VideoInfo vi = new VideoInfo();

            vi.ThisPlayList = ThisPlayList;

            vi.Description  = Description;
            vi.Length       = Length;
            vi.Thumbnail    = Thumbnail;
            vi.Title        = Title;
            vi.VideoID      = VideoID;
            vi.VideoUrl     = VideoUrl;
            vi.PlayerUrl = PlayerUrl;
            vi.ThisControl = ThisControl;
            vi.PlayNow = PlayNow;

            return vi;
        }
    }

    public class VideoInfo
    {
        public bool ThisPlayList;

        public string Description;
        public int Length;
        public string Thumbnail;
        public string Title;
        public string VideoID;
        public string VideoUrl;
        public string PlayerUrl;
        public string ThisControl;
        public bool PlayNow;

        /// <summary>
        /// Every string gets a value except PlayerUrl, which stays null; Length stays 0.
        /// </summary>
        public VideoInfo()
        {
            ThisPlayList = false;

            Title = "Unknown";
            Description = "";
            Thumbnail = "";
            VideoID = "";
            VideoUrl = "";
            ThisControl = "";
            PlayNow = false;
        }

        /// <summary>
        /// Arguments are stored as given, null included. Length stays 0, PlayNow false, and
        /// PlayerUrl and ThisControl null.
        /// </summary>
        public VideoInfo(
            string title,
            string description,
            string thumbnail,
            string videoID,
            string videoUrl)
        {
            ThisPlayList = false;

            Title = title;
            Description = description;
            Thumbnail = thumbnail;
            VideoID = videoID;
            VideoUrl = videoUrl;
        }
    }

}
