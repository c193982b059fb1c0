namespace DesktopTube
{
    /// <summary>
    /// Handler signature that receives VideoItemDblClickEventArgs in place of plain EventArgs.
    /// </summary>
    public delegate void VideoItemDblClickEventHandler(object sender, VideoItemDblClickEventArgs e);
}
