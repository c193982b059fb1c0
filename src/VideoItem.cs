using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Google.GData.YouTube;

namespace DesktopTube
{
    /// <summary>
    /// One row of a VideoItemListControl: a video, or a playlist holding videos in ItemsList.
    /// </summary>
    public partial class VideoItem : UserControl
    {
        public enum VideoItemType
        {
            VIT_Playlist,
            VIT_GlobalPlayList,
            VIT_SearchResult
        }

        /// <summary>
        /// The videos of a playlist row.
        /// </summary>
        public List<VideoItem> ItemsList = new List<VideoItem>();
        public VideoInfo Info = new VideoInfo();
        public VideoItemListControl ParentControl;
        public bool PlayListItem;

        private bool m_Selected;
        private int m_Number;
        private bool m_Renaming;
        private VideoItemType m_ItemType = VideoItemType.VIT_SearchResult;

        public event VideoItemDblClickEventHandler OnItemDblClick;
        public event EventHandler OnItemClick;
        public event EventHandler OnRemove;
        public event EventHandler OnRename;
        public event EventHandler OnAddToPlaylist;
        public event EventHandler OnDownloadNow;
        public event EventHandler OnDownloadLater;
        public event EventHandler OnPlay;

        public VideoItem()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.Selectable, true);
            // Child controls take the mouse, so they pass it on to the row.
            foreach (Control c in new Control[] { this.lblNumber, this.picThumbnail, this.lblTitle, this.lblLength })
            {
                c.Click += new EventHandler(this.VideoItem_Click);
                c.DoubleClick += new EventHandler(this.VideoItem_DoubleClick);
                c.MouseWheel += new MouseEventHandler(this.VideoItem_MouseWheel);
                c.ContextMenuStrip = this.mnuItem;
            }
            this.ItemType = VideoItemType.VIT_SearchResult;
        }

        public bool Selected
        {
            get { return this.m_Selected; }
            set
            {
                this.m_Selected = value;
                this.BackColor = value ? SystemColors.Highlight : SystemColors.Window;
                this.ForeColor = value ? SystemColors.HighlightText : SystemColors.WindowText;
            }
        }

        public int Number
        {
            get { return this.m_Number; }
            set
            {
                this.m_Number = value;
                this.lblNumber.Text = value.ToString();
            }
        }

        public VideoItemType ItemType
        {
            get { return this.m_ItemType; }
            set
            {
                this.m_ItemType = value;
                bool video = value != VideoItemType.VIT_GlobalPlayList;
                this.mnuPlay.Visible = video;
                this.mnuAddToPlaylist.Visible = value == VideoItemType.VIT_SearchResult;
                this.mnuDownloadNow.Visible = video;
                this.mnuDownloadLater.Visible = video;
                this.mnuRename.Visible = !video;
                this.mnuRemove.Visible = value != VideoItemType.VIT_SearchResult;
            }
        }

        public void SetVideoInfo(YouTubeEntry entry)
        {
            VideoInfo info = new VideoInfo();
            info.Title = entry.Title.Text;
            info.Description = entry.Media.Description.Value;
            info.Length = int.Parse(entry.Media.Duration.Seconds);
            info.Thumbnail = entry.Media.Thumbnails[0].Url;
            info.VideoID = entry.VideoId;
            info.VideoUrl = entry.Media.Contents[0].Url;
            info.PlayerUrl = entry.Media.Player.Url;
            this.Info = info;
            this.ShowInfo();
        }

        public void SetVideoInfo(VideoInfo info, bool ThisPlayList)
        {
            this.Info = info;
            this.Info.ThisPlayList = ThisPlayList;
            this.ShowInfo();
        }

        private void ShowInfo()
        {
            this.lblTitle.Text = this.Info.Title;
            this.lblLength.Text = (this.Info.Length / 60) + ":" + (this.Info.Length % 60).ToString("00");
            if (this.m_ItemType == VideoItemType.VIT_GlobalPlayList)
            {
                this.picThumbnail.Visible = false;
                this.lblLength.Visible = false;
                this.lblTitle.SetBounds(this.picThumbnail.Left, 0, this.lblTitle.Right - this.picThumbnail.Left, this.lblNumber.Height);
                this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (this.Info.Thumbnail.Length > 0)
            {
                this.LoadThumbnail();
            }
        }

        /// <summary>
        /// Fetches the thumbnail into the cache that the download manager reads too, unless it is there already.
        /// </summary>
        private void LoadThumbnail()
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                "\\DesktopeTube\\data\\cache\\file" + this.Info.Thumbnail.Replace("http://", "").Replace("/", "_") + ".jpg";
            try
            {
                if (!File.Exists(file))
                    RobotUtility.Utility.GetFile(new Uri(this.Info.Thumbnail), file);
                // Image.FromFile does not follow MONO_IOMAP, File.ReadAllBytes does.
                this.picThumbnail.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
            }
            catch (Exception)
            {
                this.picThumbnail.Image = null;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys and Enter reach KeyUp instead of moving the focus.
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override void WndProc(ref Message m)
        {
            // WM_MOUSEWHEEL is not passed on to base: Mono would bubble it to the list as well and scroll twice.
            if (m.Msg == 0x020A)
                this.OnMouseWheel(new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, (short)((long)m.WParam >> 16)));
            else
                base.WndProc(ref m);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void VideoItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.OnItemClick);
        }

        private void VideoItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.OnItemDblClick != null)
                this.OnItemDblClick(this, new VideoItemDblClickEventArgs(this.Info));
        }

        private void VideoItem_MouseWheel(object sender, MouseEventArgs e)
        {
            // Handled keeps a child's wheel from bubbling up to the list a second time.
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null)
                he.Handled = true;
            if (this.ParentControl != null)
                this.ParentControl.vi_Scroll(sender, e);
        }

        private void mnuItem_Click(object sender, EventArgs e)
        {
            if (sender == this.mnuPlay)
                this.Raise(this.OnPlay);
            else if (sender == this.mnuAddToPlaylist)
                this.Raise(this.OnAddToPlaylist);
            else if (sender == this.mnuDownloadNow)
                this.Raise(this.OnDownloadNow);
            else if (sender == this.mnuDownloadLater)
                this.Raise(this.OnDownloadLater);
            else if (sender == this.mnuRemove)
                this.Raise(this.OnRemove);
        }

        private void mnuRename_Click(object sender, EventArgs e)
        {
            this.txtRename.SetBounds(this.lblTitle.Left, this.lblTitle.Top, this.lblTitle.Width, this.txtRename.Height);
            this.txtRename.Text = this.Info.Title;
            this.m_Renaming = true;
            this.txtRename.Visible = true;
            this.txtRename.BringToFront();
            this.txtRename.Focus();
            this.txtRename.SelectAll();
        }

        private void EndRename(bool commit)
        {
            // Hiding the box raises Leave again; the flag makes that a no-op.
            if (!this.m_Renaming)
                return;
            this.m_Renaming = false;
            this.txtRename.Visible = false;
            if (commit)
            {
                this.Info.Title = this.txtRename.Text;
                this.lblTitle.Text = this.Info.Title;
                this.Raise(this.OnRename);
            }
        }

        private void txtRename_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Keeps a form's AcceptButton or CancelButton from taking Enter and Escape.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                e.IsInputKey = true;
        }

        private void txtRename_KeyUp(object sender, KeyEventArgs e)
        {
            // On KeyUp, so the released Enter does not also reach the list as "play".
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                this.EndRename(e.KeyCode == Keys.Enter);
        }

        private void txtRename_Leave(object sender, EventArgs e)
        {
            this.EndRename(true);
        }
    }
}
