/*
 * Event arguments carrying the VideoInfo of a double-clicked video item, plus the matching handler
 * delegate.
 */
using System;

namespace DesktopTube
{
    public class VideoItemDblClickEventArgs : EventArgs
    {
        public VideoInfo Info;

        public VideoItemDblClickEventArgs(VideoInfo Info)
        {
            this.Info = Info;
        }
    }

    public delegate void VideoItemDblClickEventHandler(object sender, VideoItemDblClickEventArgs e);
}
