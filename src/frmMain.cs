/*
 * Main window of a desktop video player. It lays itself out from a skin file, searches a video
 * feed on a background thread, and plays chosen videos in an embedded web browser. It also keeps
 * playlists and hands downloads to the download manager singleton. Search results and playlist
 * videos live in VideoItemListControl lists; the list that started playback is kept in
 * m_PlayingList, and that list's m_NowPlayingVideo drives the position display. Playlists are rows
 * of GlobalPlaylist, the selected one being the static Pl_Itm_Select, whose videos PlaylistItems
 * shows. Tab buttons raise OnTabChange, which switches between the search controls and the
 * playlist controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using Google.GData.YouTube;

namespace DesktopTube
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Name of the checked quality control of the Settings dialog, "" when none is checked.
        /// </summary>
        public string m_CheckedRadioButton = "";
        public bool m_CheckedCheckButton = false;

        /// <summary>
        /// Raised by every tab button; the constructor subscribes frmMain_OnTabChange to it, so it
        /// is never null when a tab is clicked.
        /// </summary>
        public event TabChangeEventHandler OnTabChange;

        // The list whose m_NowPlayingVideo is playing, and the position in seconds.
        private VideoItemListControl m_PlayingList = null;
        /// <summary>
        /// Reset to 0 by PlayItem and by Stop, raised by the timer and set by clicks on the
        /// position slider; ShowPosition always reads it together with m_PlayingList.
        /// </summary>
        private int m_Position = 0;

        // Handed from the search thread back to the window.
        private string m_SearchText;
        /// <summary>
        /// A null feed marks a failed search, and m_SearchError is only read in that case.
        /// </summary>
        private YouTubeFeed m_SearchFeed;
        private string m_SearchError;

        public frmMain()
        {
            InitializeComponent();
            this.OnTabChange += new TabChangeEventHandler(this.frmMain_OnTabChange);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            XmlSerializer SerializerObj = new XmlSerializer(typeof(FormSkinInfo));
            // The path is built from the executable's folder, not the working directory; a missing
            // or malformed skin file throws here, before any control is moved.
            TextReader ReadFileStream = new StreamReader(Application.StartupPath + "\\data\\Skin.xml");
            FormSkinInfo Skin = (FormSkinInfo)SerializerObj.Deserialize(ReadFileStream);
            ReadFileStream.Close();
            ApplySkin(Skin);

            // The download manager keeps its list and reads the thumbnails in this folder.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
                "\\DesktopeTube\\data\\cache");
            frmDownloadManager.Instance().Start();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pairs with Start in frmMain_Load, letting the download manager singleton stop its
            // work before the main window goes away.
            frmDownloadManager.Instance().Shutdown();
        }

        private void ApplySkin(FormSkinInfo Skin)
        {
            this.PlayButton.Location = Skin.PlayButton;
            this.StopButton.Location = Skin.StopButton;
            this.ForwardButton.Location = Skin.ForwardButton;
            this.ReverseButton.Location = Skin.ReverseButton;
            this.TimPosSlider.Location = Skin.TimPosSlider;
            this.VolumeSlider.Location = Skin.VolumeSlider;
            this.TimePos.Location = Skin.TimePos;
            this.HomeButton.Location = Skin.HomeButton;
            this.DownloadButton.Location = Skin.DownloadButton;
            this.HistNextButton.Location = Skin.HistNextButton;
            this.HistNextSubMenu.Location = Skin.HistNextSubMenu;
            this.HistPrevButton.Location = Skin.HistPrevButton;
            this.HistPrevSubMenu.Location = Skin.HistPrevSubMenu;
            this.PlaylistButton.Location = Skin.PlaylistButton;
            this.SearchButton.Location = Skin.SearchButton;
            this.HelpButton.Location = Skin.HelpButton;

            // Each skin tab becomes a 95 by 25 button whose Text is the tab name; TabButton_Click
            // passes that Text on as TabName, so the skin's tab names decide which controls each
            // tab shows.
            foreach (Tab SkinTab in Skin.Tabs)
            {
                Button TabButton = new Button();
                TabButton.Name = "Tab" + SkinTab.Name;
                TabButton.Text = SkinTab.Name;
                TabButton.Location = SkinTab.TopLeft;
                TabButton.Size = new Size(95, 25);
                TabButton.Click += new EventHandler(this.TabButton_Click);
                this.Controls.Add(TabButton);
            }
        }

        #region Tabs

        private void TabButton_Click(object sender, EventArgs e)
        {
            this.OnTabChange(sender, new TabChangeEventArgs((sender as Button).Text));
        }

        private void frmMain_OnTabChange(object sender, TabChangeEventArgs tce)
        {
            // Exact, case-sensitive match: only a tab named Search shows the search controls, and
            // every other tab name shows the playlist controls.
            bool Search = (tce.TabName == "Search");
            this.SearchTextBox.Visible = Search;
            this.SearchButton.Visible = Search;
            this.SearchResultList.Visible = Search;
            this.GlobalPlaylist.Visible = !Search;
            this.PlaylistItems.Visible = !Search;
            this.SaveListButton.Visible = !Search;
            this.LoadListButton.Visible = !Search;
        }

        #endregion

        #region Search

        private void SearchButton_Click(object sender, EventArgs e)
        {
            // Stays disabled until SearchDone runs, so a second search cannot start and overwrite
            // the shared fields while the thread still uses them; SearchTextBox_KeyDown checks the
            // same flag before starting a search.
            this.SearchButton.Enabled = false;
            this.SearchResultList.Clear();
            this.SearchResultList.InProgress(true, "Searching...");
            // Copied on the window's thread because the search thread must not read the text box.
            m_SearchText = this.SearchTextBox.Text;

            Thread SearchThread = new Thread(new ThreadStart(this.Search));
            // A background thread does not keep the process alive after the window closes.
            SearchThread.IsBackground = true;
            SearchThread.Start();
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.SearchButton.Enabled)
                SearchButton_Click(sender, e);
        }

        /// <summary>
        /// Runs on the search thread; the results are handed back to the window's thread.
        /// </summary>
        private void Search()
        {
            // Cleared first so SearchDone cannot show the previous search's result when this one
            // fails.
            m_SearchFeed = null;
            try
            {
                YouTubeService Service = new YouTubeService("DesktopTube");
                YouTubeQuery Query = new YouTubeQuery(Properties.Settings.Default.VideoFeedUrl);
                Query.Query = m_SearchText;
                // At most 50 entries come back, from a single page; no further pages are fetched.
                Query.NumberToRetrieve = 50;
                m_SearchFeed = Service.Query(Query);
            }
            catch (Exception ex)
            {
                m_SearchError = ex.Message;
            }
            // Invoke runs SearchDone on the window's thread and waits for it, since only that
            // thread may touch the controls.
            this.Invoke(new VoidDelegate(this.SearchDone));
        }

        private void SearchDone()
        {
            this.SearchResultList.InProgress(false, "");
            this.SearchButton.Enabled = true;
            // Three outcomes: a null feed means an exception was caught, an empty feed gets its
            // own message, and otherwise every entry is added and the list is redrawn once at the
            // end.
            if (m_SearchFeed == null)
                this.SearchResultList.DisplayError("Search failed: " + m_SearchError);
            else if (m_SearchFeed.Entries.Count == 0)
                this.SearchResultList.DisplayError("No video found");
            else
            {
                foreach (YouTubeEntry Entry in m_SearchFeed.Entries)
                    this.SearchResultList.AddVideoEntry(Entry);
                this.SearchResultList.RefreshList();
            }
        }

        #endregion

        #region Player

        private void PlayItem(VideoItem Item)
        {
            // Only the item's own list is updated: its previous PlayNow flag is cleared, so at
            // most one item per list is marked, while an item marked in another list stays marked.
            VideoItemListControl List = Item.ParentControl;
            if (List.m_NowPlayingVideo != null)
                List.m_NowPlayingVideo.Info.PlayNow = false;
            List.m_NowPlayingVideo = Item;
            Item.Info.PlayNow = true;
            // Must be set before ShowPosition, which reads the video length through m_PlayingList.
            m_PlayingList = List;

            this.webBrowser.Navigate(Item.Info.PlayerUrl);
            m_Position = 0;
            // The slider has two ranges, Maximum and Maximum2; both are set to the video length so
            // ShowPosition can put the same position in both values.
            this.TimPosSlider.Maximum = Item.Info.Length;
            this.TimPosSlider.Maximum2 = Item.Info.Length;
            ShowPosition();
            this.PositionTimer.Start();
        }

        private void ShowPosition()
        {
            int Length = m_PlayingList.m_NowPlayingVideo.Info.Length;
            // Minutes and zero-padded seconds: position 75 of length 200 shows as 1:15 / 3:20.
            this.TimePos.Text = String.Format("{0}:{1:00} / {2}:{3:00}", m_Position / 60, m_Position % 60, Length / 60, Length % 60);
            this.TimPosSlider.Value2 = m_Position;
            this.TimPosSlider.Value = m_Position;
        }

        private void PositionTimer_Tick(object sender, EventArgs e)
        {
            // The position is counted up by one per tick rather than read from the browser; once
            // it reaches the length, the timer stops and the display stays at the end.
            if (m_Position < m_PlayingList.m_NowPlayingVideo.Info.Length)
                m_Position++;
            else
                this.PositionTimer.Stop();
            ShowPosition();
        }

        private void List_OnItemDblClick(object sender, VideoItemDblClickEventArgs e)
        {
            PlayItem(sender as VideoItem);
        }

        private void List_OnItemPlay(object sender, EventArgs e)
        {
            PlayItem(sender as VideoItem);
        }

        private void PlayButton_Click(object sender, EventArgs e)
        {
            // Plays from whichever list the current tab shows: the search results when they are
            // visible, otherwise the selected playlist's items; nothing happens without a
            // selection.
            VideoItemListControl List = this.SearchResultList.Visible ? this.SearchResultList : this.PlaylistItems;
            if (List.SelectedItem != null)
                PlayItem(List.SelectedItem);
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            this.PositionTimer.Stop();
            this.webBrowser.Navigate("about:blank");
            // m_PlayingList is null until the first PlayItem; Stop keeps it, so Forward and
            // Reverse still step through the same list afterwards.
            if (m_PlayingList != null)
            {
                m_PlayingList.m_NowPlayingVideo.Info.PlayNow = false;
                m_Position = 0;
                ShowPosition();
            }
        }

        private void ForwardButton_Click(object sender, EventArgs e)
        {
            if (m_PlayingList != null && m_PlayingList.m_VideoItemList.Count > 0)
            {
                VideoItem Next = m_PlayingList.NextItem(true);
                // A null answer from NextItem leaves the current video playing.
                if (Next != null)
                    PlayItem(Next);
            }
        }

        private void ReverseButton_Click(object sender, EventArgs e)
        {
            if (m_PlayingList != null && m_PlayingList.m_VideoItemList.Count > 0)
            {
                VideoItem Prev = m_PlayingList.PrevItem(true);
                // A null answer from PrevItem leaves the current video playing.
                if (Prev != null)
                    PlayItem(Prev);
            }
        }

        private void TimPosSlider_OnClick(object sender, MouseEventArgs e)
        {
            if (m_PlayingList != null)
            {
                // The click's share of the slider width maps to the same share of the length,
                // multiplying before the integer division: a click at X 50 on a 200-pixel slider
                // with Maximum 300 gives 15000 / 200 = 75.
                m_Position = e.X * this.TimPosSlider.Maximum / this.TimPosSlider.Width;
                ShowPosition();
            }
        }

        private void VolumeSlider_OnClick(object sender, MouseEventArgs e)
        {
            // Value2 and Value are each scaled by their own maximum, so both ranges move to the
            // clicked share of the width.
            this.VolumeSlider.Value2 = e.X * this.VolumeSlider.Maximum2 / this.VolumeSlider.Width;
            this.VolumeSlider.Value = e.X * this.VolumeSlider.Maximum / this.VolumeSlider.Width;
        }

        #endregion

        #region Playlists

        private void PlaylistButton_Click(object sender, EventArgs e)
        {
            VideoInfo PlayList = new VideoInfo();
            // Numbered one past the current count: with two playlists, the new one is titled
            // Playlist 3.
            PlayList.Title = "Playlist " + (this.GlobalPlaylist.m_VideoItemList.Count + 1);
            this.GlobalPlaylist.AddGlobalPlayListEntry(PlayList);
            // Refreshes PlaylistItems from Pl_Itm_Select, a static selection shared by every
            // VideoItemListControl.
            this.PlaylistItems.LoadPlayList(VideoItemListControl.Pl_Itm_Select);
        }

        private void SearchResultList_OnItemAddToPlaylist(object sender, EventArgs e)
        {
            // Creates a playlist first when none is selected, so a video added from the search
            // results has a playlist to go into.
            if (VideoItemListControl.Pl_Itm_Select == null)
                PlaylistButton_Click(sender, e);
            // The playlist keeps its own copy, so playing one row does not mark the other.
            this.PlaylistItems.AddVideoEntry(new VideoInfoStruct((sender as VideoItem).Info).GetVideoInfo());
            this.PlaylistItems.LoadPlayList(VideoItemListControl.Pl_Itm_Select);
        }

        private void GlobalPlaylist_OnItemClick(object sender, EventArgs e)
        {
            VideoItemListControl.Pl_Itm_Select = sender as VideoItem;
            this.PlaylistItems.LoadPlayList(VideoItemListControl.Pl_Itm_Select);
        }

        private void GlobalPlaylist_OnItemRemove(object sender, EventArgs e)
        {
            this.GlobalPlaylist.RemoveItem(sender as VideoItem, true);
            // Compares the removed row by reference with the selection; when the shown playlist is
            // removed, the selection is cleared and its videos are taken off PlaylistItems.
            if (VideoItemListControl.Pl_Itm_Select == sender)
            {
                VideoItemListControl.Pl_Itm_Select = null;
                this.PlaylistItems.Clear();
            }
            this.GlobalPlaylist.RefreshList();
        }

        private void PlaylistItems_OnItemRemove(object sender, EventArgs e)
        {
            this.PlaylistItems.RemoveItem(sender as VideoItem, false);
            this.PlaylistItems.RefreshList();
        }

        private void SaveListButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveDialog = new SaveFileDialog();
            SaveDialog.Filter = "Playlists (*.xml)|*.xml";
            SaveDialog.DefaultExt = "xml";
            if (SaveDialog.ShowDialog(this) == DialogResult.OK)
                this.GlobalPlaylist.SaveList(SaveDialog.FileName);
        }

        private void LoadListButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.Filter = "Playlists (*.xml)|*.xml";
            if (OpenDialog.ShowDialog(this) == DialogResult.OK)
                LoadList(OpenDialog.FileName);
        }

        /// <summary>
        /// Reads a file written by SaveList: a playlist record starts a playlist and the videos
        /// after it go into it. Videos before any playlist record go into a playlist named after
        /// the file.
        /// </summary>
        private void LoadList(string FilePath)
        {
            XmlSerializer SerializerObj = new XmlSerializer(typeof(List<VideoInfo>));
            TextReader ReadFileStream = new StreamReader(FilePath);
            List<VideoInfo> XmlList = (List<VideoInfo>)SerializerObj.Deserialize(ReadFileStream);
            ReadFileStream.Close();

            // A file that starts with a video instead of a playlist record first gets a playlist
            // titled from the file path; an empty file adds nothing.
            if (XmlList.Count > 0 && !XmlList[0].ThisPlayList)
            {
                VideoInfo PlayList = new VideoInfo();
                PlayList.Title = this.GlobalPlaylist.GetPlayListName(FilePath, true);
                this.GlobalPlaylist.AddGlobalPlayListEntry(PlayList);
            }
            // Order matters: each video is added to PlaylistItems right after the playlist record
            // that precedes it, in file order.
            foreach (VideoInfo Info in XmlList)
            {
                if (Info.ThisPlayList)
                    this.GlobalPlaylist.AddGlobalPlayListEntry(Info);
                else
                    this.PlaylistItems.AddVideoEntry(Info);
            }
            // PlaylistItems is reloaded only when a playlist is selected.
            if (VideoItemListControl.Pl_Itm_Select != null)
                this.PlaylistItems.LoadPlayList(VideoItemListControl.Pl_Itm_Select);
        }

        #endregion

        #region Downloads

        /// <summary>
        /// A copy of the video whose URL asks for the quality chosen in Settings.
        /// </summary>
        private VideoInfo QualityInfo(VideoInfo Info)
        {
            // Copied through VideoInfoStruct so that appending to the URL leaves the list's own
            // item untouched.
            VideoInfo vi = new VideoInfoStruct(Info).GetVideoInfo();
            // The cases are control names from the Settings dialog; with none checked (the empty
            // default) or with any other name, the URL is returned unchanged.
            switch (m_CheckedRadioButton)
            {
                case "SettingsFormLowRadioBox":
                    vi.VideoUrl += "&fmt=5";
                    break;
                case "SettingsFormMediumRadioBox":
                    vi.VideoUrl += "&fmt=34";
                    break;
                case "SettingsFormHighRadioBox":
                    vi.VideoUrl += "&fmt=35";
                    break;
            }
            return vi;
        }

        private void List_OnItemDownloadNow(object sender, EventArgs e)
        {
            VideoInfo Info = (sender as VideoItem).Info;
            SaveFileDialog SaveDialog = new SaveFileDialog();
            SaveDialog.Filter = "FLV Video (*.flv)|*.flv";
            SaveDialog.DefaultExt = "flv";
            SaveDialog.Title = "Download the video now...";
            // The quality URL is built and queued only after the user picks a file; cancelling
            // queues nothing.
            if (SaveDialog.ShowDialog(this) == DialogResult.OK)
                frmDownloadManager.Instance().AddEntry(QualityInfo(Info), SaveDialog.FileName);
        }

        private void List_OnItemDownloadLater(object sender, EventArgs e)
        {
            VideoInfo Info = (sender as VideoItem).Info;
            SchedulerOpenFileDialog SchedulerDialog = new SchedulerOpenFileDialog();
            // Queued with the time and file name chosen in the dialog, instead of starting at
            // once.
            if (SchedulerDialog.ShowDialog(this) == DialogResult.OK)
                frmDownloadManager.Instance().AddEntry(QualityInfo(Info), SchedulerDialog.DownloadTime, SchedulerDialog.Filename);
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            frmDownloadManager DownloadManager = frmDownloadManager.Instance();
            // As the owner, the main window keeps the manager above it; Activate brings the
            // manager forward when it is already open.
            DownloadManager.Owner = this;
            DownloadManager.Show();
            DownloadManager.Activate();
        }

        #endregion

        #region Browser, Settings and Help

        private void HomeButton_Click(object sender, EventArgs e)
        {
            this.webBrowser.GoHome();
        }

        private void HistPrevButton_Click(object sender, EventArgs e)
        {
            this.webBrowser.GoBack();
        }

        private void HistNextButton_Click(object sender, EventArgs e)
        {
            this.webBrowser.GoForward();
        }

        private void HistPrevSubMenu_Click(object sender, EventArgs e)
        {
            ShowHistory(WebHistory.HistoryDirection.HistBack, this.HistPrevSubMenu);
        }

        private void HistNextSubMenu_Click(object sender, EventArgs e)
        {
            ShowHistory(WebHistory.HistoryDirection.HistFore, this.HistNextSubMenu);
        }

        private void ShowHistory(WebHistory.HistoryDirection Dir, Control Button)
        {
            // Cleared first so the menu never mixes entries from the other direction or an earlier
            // call.
            this.HistoryMenuStrip.Items.Clear();
            try
            {
                // Each menu item keeps its page URL in Tag, which HistoryMenuStrip_ItemClicked
                // navigates to.
                foreach (WebHistory.HistoryInfo hi in WebHistory.GetHistory(Dir, this.webBrowser))
                    this.HistoryMenuStrip.Items.Add(hi.Title).Tag = hi.Url;
            }
            catch (NotSupportedException)
            {
                // The host has no travel log (Internet Explorer's, Windows only).
            }
            // Opened just below the button that was clicked.
            this.HistoryMenuStrip.Show(Button, new Point(0, Button.Height));
        }

        private void HistoryMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.webBrowser.Navigate(e.ClickedItem.Tag as string);
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            new SettingsForm(this).ShowDialog(this);
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            new frmHelp().ShowDialog(this);
        }

        #endregion
    }
}
