namespace DesktopTube
{
    /// <summary>
    /// Handler signature that receives TabChangeEventArgs in place of plain EventArgs.
    /// </summary>
    public delegate void TabChangeEventHandler(object sender, TabChangeEventArgs tce);
}
