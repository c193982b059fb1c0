/*
 * Shows a paged, vertically stacked list of VideoItem controls inside ListPanel, in one of three
 * modes: search results, the videos of one playlist, or the list of playlists themselves.
 * CreateVideoItem builds each item, stamps the current mode on it and routes its events back out
 * through this control's events. The Add methods put items in m_VideoItemList and ListPanel, and
 * RefreshList lays out the window of rows that starts at m_FirstItemDisplay. Buttons, the wheel
 * and arrow keys move that window one row at a time, unless a host subscribes to
 * OnPrevPage/OnNextPage, which then takes over paging. The static Pl_Itm_Select is shared by every
 * instance and names the playlist container whose ItemsList receives playlist videos, so
 * AddGlobalPlayListEntry has to run before the methods that add to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Google.GData.Client;
using Google.GData.Extensions;
using Google.GData.Extensions.MediaRss;
using Google.GData.YouTube;

namespace DesktopTube
{
    public class VideoItemListControl : UserControl
    {
        public static readonly string DATAHEADER = "{CB363E4C-5A7D-4283-910E-A0230D3AD90A}";
        //create a static list that contains the items organized as a playlist
        public static VideoItem Pl_Itm_Select = null;
        //playlist paging controls
        private int m_FirstItemDisplay = 0;
        /// <summary>
        /// Row count of the visible window; it stays 0 until VideoItemListControl_SizeChanged
        /// computes it, so RefreshList shows no rows before then.
        /// </summary>
        private int m_NumItemDisplayPerPage = 0;
        /// <summary>
        /// The item that NextItem and PrevItem step from, set from outside this class; they move it
        /// along m_VideoItemList, set its Info.PlayNow to true and clear the flag on the previous
        /// item. It is kept apart from m_SelectedItem.
        /// </summary>
        public VideoItem m_NowPlayingVideo = null;

        /// <summary>
        /// Wheel up (positive Delta) scrolls one row up and any other delta one row down, through
        /// the same handlers as the buttons, so a host subscribed to OnPrevPage/OnNextPage receives
        /// wheel turns as page turns.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // check if we are going up or down
            if (e.Delta > 0)
                UpButton_Click(this, new System.EventArgs());
            else
                DownButton_Click(this, new System.EventArgs());
        }
        /// <summary>
        /// Defines the mode in which the item list control is created
        /// </summary>
        public enum ListPanelType
        {
            /// <summary>
            /// playlist mode -> this video list control contains the playlist items
            /// </summary>
            LPT_Playlist,
            /// <summary>
            /// search results mode -> this video list control contains video items that resulted from a video search
            /// </summary>
            LPT_SearchResult,
            /// <summary>
            /// global playlist mode -> this video list control contains the playlists
            /// </summary>
            LPT_GlobalPlayList
        }

        /// <summary>
        /// Video item list
        /// </summary>
        public List<VideoItem> m_VideoItemList = new List<VideoItem>();

        /// <summary>
        /// Constructor
        /// </summary>
        public VideoItemListControl()
        {
            this.InitializeComponent();
            // Making the control selectable lets VideoItem_OnItemClick give it focus, so arrow and
            // Enter key releases reach VideoItemListControl_KeyUp.
            this.SetStyle(ControlStyles.Selectable, true);
        }
        /// <summary>
        /// Go through list of controls and make sure that none are selected
        /// </summary>
        public void DeselectAll(string ThisControl)
        {
            // Compares against the Name of a parent control: for "GlobalPlaylist" the videos of
            // the shared Pl_Itm_Select container are cleared instead of this control's own rows,
            // and that branch needs Pl_Itm_Select to be non-null.
            if(ThisControl == "GlobalPlaylist")
            {
                foreach (VideoItem item in Pl_Itm_Select.ItemsList)
                    item.Selected = false;
            }
            else
            {
                foreach (VideoItem item in this.m_VideoItemList)
                    item.Selected = false;
            }
            // Both branches clear m_SelectedItem; NextItem, PrevItem and VideoItem_OnItemClick set
            // it again right after calling this.
            this.m_SelectedItem = null;
        }

        /// <summary>
        /// Go through list of controls and make sure that none are selected
        /// </summary>
        public void DeselectGlobalPlayList()
        {
                // Clears only this control's own rows, whatever its mode; it runs when a playlist
                // entry is added or clicked.
                foreach (VideoItem item in this.m_VideoItemList)
                    item.Selected = false;
            this.m_SelectedItem = null;
        }
        #region ListControlOperations

        /// <summary>
        /// Indicates that an operation is in progress, the search for example.
        /// </summary>
        /// <param name="ProgressWheel">Indicates the presence of a progress indicator</param>
        /// <param name="sProgressText">Text to be displayed to indicate the progress of the the operation, the download for example</param>
        public void InProgress(bool ProgressWheel, string sProgressText)
        {
            // The wheel and the text are independent: with ProgressWheel false the icon is hidden
            // while non-empty text still shows.
            this.LoadingPictureBox.Visible = ProgressWheel;
            //display the progress text
            if (sProgressText.Length > 0)
            {
                this.OnScreenDisp.Text = sProgressText;
                this.OnScreenDisp.Visible = true;
            }
            else
                this.OnScreenDisp.Visible = false;
        }

        /// <summary>
        /// Displays an error 
        /// </summary>
        /// <param name="ErrorText"></param>
        public void DisplayError(string ErrorText)
        {
            //display the progress text
            if (ErrorText.Length > 0)
            {
                // Uses the same label as InProgress, so an error replaces any progress text; the
                // loading wheel is left as it was.
                this.OnScreenDisp.Text = ErrorText;
                this.OnScreenDisp.Visible = true;
            }
            else
                this.OnScreenDisp.Visible = false;
        }
        public bool SaveList(string FilePath)
        {
            // Flattens the tree into one list: each top-level item's Info, followed by the Info of
            // every item in its ItemsList. Example: playlist A with videos a1 and a2, then
            // playlist B with b1, gives A, a1, a2, B, b1. That order matches
            // AddGlobalPlayListEntry making each playlist current and AddVideoEntry(VideoInfo)
            // appending the videos that follow it.
            List<VideoInfo> XmlList = new List<VideoInfo>();
            foreach (VideoItem Itm in this.m_VideoItemList)
            {
                XmlList.Add(Itm.Info);
                foreach (VideoItem PlItm in Itm.ItemsList)
                    XmlList.Add(PlItm.Info);
            }
            XmlSerializer xsGlobalPlaylist = new XmlSerializer(typeof(List<VideoInfo>));
            // StreamWriter with a path replaces any existing file; exceptions from opening or
            // serializing propagate, so true comes back only after the write has finished.
            TextWriter textWriter = new StreamWriter(FilePath);
            xsGlobalPlaylist.Serialize(textWriter, XmlList);
            textWriter.Close();
            return true;
        }
        public void LoadPlayList(VideoItem GlobalPlayList)
        {
            // The list is cleared first, so afterwards the control shows only this container's
            // videos; the container itself is not added.
            Clear();
            foreach (VideoItem TargetVi in GlobalPlayList.ItemsList)
            {
                // Adding a control to ListPanel takes it out of any parent it had before; each
                // item keeps the ParentControl and ItemType set by the control that created it.
                ListPanel.Controls.Add(TargetVi);
                this.m_VideoItemList.Add(TargetVi);
            }
            RefreshList();
        }
        /// <summary>
        /// Adds a video item to the search list
        /// </summary>
        /// <param name="YTEntry">Youtube Entry</param>
        /// <param name="Visible"></param>
        /// <returns>number of video items in the list</returns>
        public int AddVideoEntry(YouTubeEntry YTEntry, bool Visible)
        {
            VideoItem vi = CreateVideoItem();
            vi.Visible = Visible;
            // CreateVideoItem already routes the item's other events; KeyUp is wired here so that
            // keys released while an item has focus are handled by this control.
            vi.KeyUp += new System.Windows.Forms.KeyEventHandler(VideoItemListControl_KeyUp);
            vi.SetVideoInfo(YTEntry);
            
            this.ListPanel.Controls.Add(vi);
            this.m_VideoItemList.Add(vi);
            // Returns the new count, so the first entry added returns 1.
            return this.m_VideoItemList.Count;
        }

        public int AddVideoEntryToPlayList(YouTubeEntry YTEntry, bool Visible)
        {
            VideoItem vi = CreateVideoItem();
            vi.Visible = Visible;
            vi.KeyUp += new System.Windows.Forms.KeyEventHandler(VideoItemListControl_KeyUp);
            vi.SetVideoInfo(YTEntry);
            this.ListPanel.Controls.Add(vi);
            // The video goes into ListPanel and into the current container's ItemsList but not
            // into m_VideoItemList, so RefreshList neither places nor shows it and the returned
            // count is unchanged. This needs Pl_Itm_Select to be non-null.
            Pl_Itm_Select.ItemsList.Add(vi);
            return this.m_VideoItemList.Count;
        }

        /// <summary>
        /// Has the MouseEventHandler shape, so it can be attached to wheel events of other
        /// controls; it uses the same direction rule as OnMouseWheel.
        /// </summary>
        public void vi_Scroll(object sender, MouseEventArgs e)
        {
            // check if we are going up or down
            if (e.Delta > 0)
                UpButton_Click(this, new System.EventArgs());
            else
                DownButton_Click(this, new System.EventArgs());
        }

        /// <summary>
        /// Adds a video item to the search list
        /// </summary>
        public int AddVideoEntry(YouTubeEntry YTEntry)
        {
            // Search results added this way start hidden; RefreshList decides which of them are
            // shown.
            return this.AddVideoEntry(YTEntry, false);
        }
        /// <summary>
        /// Adds a video item to the selected playlist
        /// </summary>
        /// <param name="Info">Video information</param>
        public int AddVideoEntry(VideoInfo Info)
        {
            VideoItem vi = CreateVideoItem();
            vi.Visible = false;
            vi.KeyUp += new System.Windows.Forms.KeyEventHandler(VideoItemListControl_KeyUp);
            vi.SetVideoInfo(Info, false);
            // The video is kept only in the current container's ItemsList, not in ListPanel or
            // m_VideoItemList; it becomes visible once LoadPlayList moves that container's items
            // into a list.
            Pl_Itm_Select.ItemsList.Add(vi);
            return this.m_VideoItemList.Count;
        }

        /// <summary>
        /// Adds a playlist item to the list
        /// </summary>
        /// <param name="Pl_Info">Playlist information</param>
        public int AddGlobalPlayListEntry(VideoInfo Pl_Info)
        {
            VideoItem Pl_vi = CreateVideoItem();
            Pl_vi.PlayListItem = true;
            Pl_vi.Visible = false;
            Pl_vi.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VideoItemListControl_KeyUp);
            Pl_vi.SetVideoInfo(Pl_Info, true);

            // Because Pl_Itm_Select is static, this also changes where AddVideoEntryToPlayList and
            // AddVideoEntry(VideoInfo) in every other instance put their videos.
            Pl_Itm_Select = Pl_vi;//this assigns the global playlist container
            this.m_VideoItemList.Add(Pl_vi);
            this.ListPanel.Controls.Add(Pl_vi);
            // Clears earlier selections in this list and then marks only the new entry;
            // m_SelectedItem is left null here, so SelectedItem does not report the entry until it
            // is clicked.
            DeselectGlobalPlayList();
            RefreshList();
            Pl_vi.Selected = true;
            return this.m_VideoItemList.Count;
        }

        /// <summary>
        /// Clears the list
        /// </summary>
        public void Clear()
        {
            // Items are taken out of the panel but not disposed, and each container's ItemsList is
            // left alone, so the same VideoItem objects can be loaded again later.
            foreach (VideoItem vi in this.m_VideoItemList)
                this.ListPanel.Controls.Remove(vi);
            this.m_VideoItemList.Clear();
            this.m_SelectedItem = null;
            // A new list is shown from its first row.
            this.m_FirstItemDisplay = 0;
        }

            /// <summary>
        /// Removes an item from the control and the item list
        /// </summary>
        /// <param name="Item"></param>
        public void RemoveItem(VideoItem Item, bool ThisGlobalList)
        {
            // A playlist entry takes its videos with it. A video is also removed from the current
            // container, which keeps SaveList from writing it. Nothing happens when Item is not in
            // ListPanel, and no RefreshList runs here, so the remaining rows keep their positions
            // until it is called.
            if (ThisGlobalList)
            {
                if (this.ListPanel.Controls.Contains(Item))
                {
                    Item.ItemsList.Clear();
                    this.ListPanel.Controls.Remove(Item);
                    this.m_VideoItemList.Remove(Item);
                }
            }
            else
            {
                if (this.ListPanel.Controls.Contains(Item))
                {
                    // Treats the video as belonging to Pl_Itm_Select; List.Remove returns false
                    // and changes nothing when it is not there.
                    Pl_Itm_Select.ItemsList.Remove(Item);
                    this.ListPanel.Controls.Remove(Item);
                    this.m_VideoItemList.Remove(Item);
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets the number of items to be displayed in the list
        /// </summary>
        public int ItemPerPage
        {
            // Counts rows from the last resize, including a partly visible last row.
            get { return this.m_NumItemDisplayPerPage; }
        }

        /// <summary>
        /// Row height in pixels, used both for layout and as the divisor in the rows-per-page
        /// count; the SizeChanged handler skips its work when this is not positive.
        /// </summary>
        private int VIDEOITEMHEIGHT = 70;
        private ListPanelType m_PanelType = ListPanelType.LPT_SearchResult;
        /// <summary>
        /// Write-only. CreateVideoItem reads it, so it has to be set before items are added, and
        /// items created earlier keep their old type.
        /// </summary>
        public ListPanelType PanelType
        {
            set { this.m_PanelType = value; }
        }
        /// <summary>
        /// Set by clicks, by double clicks and by NextItem/PrevItem when selecting; arrow keys
        /// change Selected flags without updating it.
        /// </summary>
        private VideoItem m_SelectedItem;
        public VideoItem SelectedItem
        {
            get { return this.m_SelectedItem; }
        }
        /// <summary>
        /// returns the next item in the list, should the end of the list be reached it returns the first item
        /// </summary>
        /// <returns></returns>
        public VideoItem NextItem(bool Select)
        {
            VideoItem TargetVi = null;
            // With nothing selected, the first row is returned without touching m_NowPlayingVideo;
            // this needs a non-empty list.
            if (this.m_SelectedItem == null)
            {
                // nothing was selected, only one item is available then
                TargetVi = this.m_VideoItemList[0];
            }
            else
            {
                // Steps from m_NowPlayingVideo, not from the selected item, and wraps around: with
                // four items, playing index 3 moves to index 0. If m_NowPlayingVideo is not in the
                // list, the result is null.
                for (int i = 0; i < this.m_VideoItemList.Count; i++)
                {
                    if (this.m_VideoItemList[i] == this.m_NowPlayingVideo)
                    {
                        if (i == (this.m_VideoItemList.Count - 1))
                        {
                            // end of the list encountered
                            TargetVi = this.m_VideoItemList[0];
                            this.m_NowPlayingVideo.Info.PlayNow = false;
                            m_NowPlayingVideo = TargetVi;
                            this.m_NowPlayingVideo.Info.PlayNow = true;
                            break;
                        }
                        else
                        {
                            this.m_NowPlayingVideo.Info.PlayNow = false;
                            TargetVi = this.m_VideoItemList[i + 1];
                            m_NowPlayingVideo = TargetVi;
                            this.m_NowPlayingVideo.Info.PlayNow = true;
                            break;
                        }
                    }
                }
            }
            if (TargetVi!= null)
            {
                if (Select)
                {
                    // The deselect scope comes from the target's parent control name, under the
                    // same "GlobalPlaylist" rule as DeselectAll.
                    DeselectAll(TargetVi.ParentControl.Name);
                    this.m_SelectedItem = TargetVi;
                    TargetVi.Selected = Select;
                }
            }
            return TargetVi;
        }

        /// <summary>
        /// returns the previous item in the list, should the start of the list be reached it returns null
        /// </summary>
        /// <returns></returns>
        public VideoItem PrevItem(bool Select)
        {
            VideoItem TargetVi = null;
            if (this.m_SelectedItem == null)
            {
                // nothing was selected, only one item is available then
                TargetVi = this.m_VideoItemList[0];
            }
            else
            {
                // Unlike NextItem there is no wrap: on the first row PlayNow is cleared and null
                // is returned, while m_NowPlayingVideo still points at that row. The loop keeps
                // running after a move, but no later row can match the now-earlier
                // m_NowPlayingVideo, so only one step is taken.
                for (int i = 0; i < this.m_VideoItemList.Count; i++)
                {
                    if (this.m_VideoItemList[i] == this.m_NowPlayingVideo)
                    {
                        if (i == 0)
                        {
                            this.m_NowPlayingVideo.Info.PlayNow = false;
                            break;
                        }
                        else
                        {
                            this.m_NowPlayingVideo.Info.PlayNow = false;
                            TargetVi = this.m_VideoItemList[i - 1];
                            m_NowPlayingVideo = TargetVi;
                            this.m_NowPlayingVideo.Info.PlayNow = true;
                        }
                    }
                }
            }
            if (TargetVi != null)
            {
                if (Select)
                {
                    DeselectAll(TargetVi.ParentControl.Name);
                    this.m_SelectedItem = TargetVi;
                    TargetVi.Selected = Select;
                }
            }
            return TargetVi;
        }

        /// <summary>
        /// Updates the video item list
        /// </summary>
        public void RefreshList()
        {
            // nothing to do
            if (this.m_VideoItemList.Count == 0)
                return;
            // start by making all items invisible
            int IndexCount = 1;
            // Numbers are assigned from 1 over the whole list, not per page, so each row's label
            // follows its position in the list.
            foreach (VideoItem vi in this.m_VideoItemList)
            {
                vi.Visible = false;
                vi.Number = IndexCount++;
            }
            // Shows up to m_NumItemDisplayPerPage rows, starting at m_FirstItemDisplay and stacked
            // from the top. Example: first row 3, five per page, six items: indices 3, 4 and 5 go
            // to y 0, 70 and 140, and the last two slots stay empty.
            for (int i = 0; i < m_NumItemDisplayPerPage; i++)
            {
                int index = i + m_FirstItemDisplay;
                if (index < this.m_VideoItemList.Count)
                {
                    VideoItem vi = m_VideoItemList[index];
                    vi.Location = new Point(0, VIDEOITEMHEIGHT * i);
                    vi.Size = new Size(this.ListPanel.ClientSize.Width, VIDEOITEMHEIGHT);
                    vi.Visible = true;
                }
            }
        }

        /// <summary>
        /// Event for item selection
        /// </summary>
        public event VideoItemDblClickEventHandler OnItemDblClick;
        public event EventHandler OnItemClick;
        /// <summary>
        /// Handlers of OnItemAddToPlaylist, OnItemDownloadNow, OnItemDownloadLater and OnItemPlay
        /// are never raised by this class; CreateVideoItem copies them onto each item instead.
        /// </summary>
        public event EventHandler OnItemAddToPlaylist;
        public event EventHandler OnItemDownloadNow;
        public event EventHandler OnItemDownloadLater;
        public event EventHandler OnItemRemove;
        public event EventHandler OnItemRename;
        public event EventHandler OnItemPlay;
        /// <summary>
        /// When OnNextPage or OnPrevPage has a subscriber, the buttons, the wheel and key scrolling
        /// raise it instead of moving the window.
        /// </summary>
        public event EventHandler OnNextPage;
        public event EventHandler OnPrevPage;

        /// <summary>
        /// Creates a video item for this control
        /// </summary>
        /// <returns></returns>
        private VideoItem CreateVideoItem()
        {
            VideoItem vi = new VideoItem();
            // parent is control
            vi.ParentControl = this;
            // wire events
            vi.OnItemDblClick += new VideoItemDblClickEventHandler(VideoItem_OnDblClick);
            // Click, double click, remove and rename go through private handlers that read this
            // control's events at the moment they fire, so subscribers added later still receive
            // them.
            vi.OnItemClick += new EventHandler(VideoItem_OnItemClick);
            vi.OnRemove += new EventHandler(VideoItem_OnRemove);
            vi.OnRename += new EventHandler(VideoItem_OnRename);
            // These four copy the delegate the event holds right now: handlers subscribed to this
            // control after the item is made never reach it, and if there is no subscriber,
            // nothing is attached.
            vi.OnAddToPlaylist += OnItemAddToPlaylist;
            vi.OnDownloadNow += OnItemDownloadNow;
            vi.OnDownloadLater += OnItemDownloadLater;
            vi.OnPlay += OnItemPlay;

            // set item type
            if (this.m_PanelType == ListPanelType.LPT_Playlist)
                vi.ItemType = VideoItem.VideoItemType.VIT_Playlist;
            // Each of the three modes is checked once, so the item's type matches m_PanelType as
            // it was when the item was created.
            if (this.m_PanelType == ListPanelType.LPT_GlobalPlayList)
                vi.ItemType = VideoItem.VideoItemType.VIT_GlobalPlayList;
            if (this.m_PanelType == ListPanelType.LPT_SearchResult)
                vi.ItemType = VideoItem.VideoItemType.VIT_SearchResult;

            return vi;
        }
        private void VideoItem_OnRemove(object sender, EventArgs e)
        {
            if (OnItemRemove != null)
                this.OnItemRemove(sender, e);
        }

        /// <summary>
        /// Video item got renamed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoItem_OnRename(object sender, EventArgs e)
        {
            if (OnItemRename != null)
                this.OnItemRename(sender, e);
        }

        /// <summary>
        /// Video item was selected by double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoItem_OnDblClick(object sender, VideoItemDblClickEventArgs e)
        {
            // deselect all
            foreach (VideoItem vi in this.m_VideoItemList)
                vi.Selected = false;
            // set this control as selected
            (sender as VideoItem).Selected = true;
            // A double click narrows the selection to this control's own rows, whatever the mode,
            // and records the item as SelectedItem before notifying the host.
            this.m_SelectedItem = (sender as VideoItem);
            if (OnItemDblClick != null)
                this.OnItemDblClick(sender, e);
        }

        /// <summary>
        /// Video item was selected by click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VideoItem_OnItemClick(object sender, EventArgs e)
        {
            // deselect all
            VideoItem ClickedItem = sender as VideoItem;
            // Playlist entries clear only this list; videos are cleared by their parent's name,
            // which for "GlobalPlaylist" means the shared container's videos.
            if (ClickedItem.Info.ThisPlayList)
                DeselectGlobalPlayList();
            else
                DeselectAll(ClickedItem.ParentControl.Name);
            // set this control as selected
            ClickedItem.Selected = true;
            this.m_SelectedItem = ClickedItem;
            if (OnItemClick != null)
                this.OnItemClick(sender, e);
            // Takes focus back from the item so that later arrow keys and Enter are handled here.
            this.Focus();
        }

        #region Control Events
        private void VideoItemListControl_SizeChanged(object sender, EventArgs e)
        {
            if (VIDEOITEMHEIGHT > 0)
            {
                // reposition the UP and Down buttons
                this.UpButton.Location = new Point((this.ClientSize.Width - this.UpButton.Width) / 2, 0);
                // Both buttons are centered using UpButton.Width; InitializeComponent gives both
                // buttons a width of 138 pixels.
                this.DownButton.Location = new Point((this.ClientSize.Width - this.UpButton.Width) / 2, this.ClientSize.Height - this.DownButton.Height);

                // Rounds up so a partly visible last row counts: a 325-pixel panel gives 325 / 70
                // = 4.64, which becomes 5 rows.
                m_NumItemDisplayPerPage = (int)Math.Ceiling((float)this.ListPanel.Height / (float)VIDEOITEMHEIGHT);
                foreach (VideoItem vi in this.m_VideoItemList)
                {
                    // Widths come from the control's ClientSize here; RefreshList then sizes the
                    // visible rows to ListPanel.ClientSize.Width.
                    vi.Size = new Size(this.ClientSize.Width, VIDEOITEMHEIGHT);
                }

                this.RefreshList();

            }
        }

        private void UpButton_Click(object sender, EventArgs e)
        {
            if (OnPrevPage == null)
            {
                // Moves the window one row up and stops at 0.
                if (--m_FirstItemDisplay < 0)
                    m_FirstItemDisplay = 0;
                RefreshList();
            }
            else
                this.OnPrevPage(this, e);
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            if (OnNextPage == null)
            {
                // Moves one row down, but not past the point where the last item sits in the last
                // page row. Example: with 12 items and 5 per page, the window stops at 7, showing
                // indices 7–11. With 3 items and 5 per page the bound is −2, so the index is reset
                // to 0 and nothing is redrawn.
                if (++m_FirstItemDisplay > m_VideoItemList.Count - m_NumItemDisplayPerPage)
                {
                    m_FirstItemDisplay = m_VideoItemList.Count - m_NumItemDisplayPerPage;
                    if (m_FirstItemDisplay <= 0)
                    {
                        m_FirstItemDisplay = 0;
                        return;
                    }
                }
                RefreshList();
            }
            else
                this.OnNextPage(this, e);
        }

        private void ListPanel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the message label full width and vertically centered, and puts the loading
            // icon at a quarter of the free width. Example: a 332×325 panel places the 32-pixel
            // icon at (75, 146).
            this.OnScreenDisp.Width = this.ListPanel.Width;
            this.OnScreenDisp.Location = new Point(0, (this.ListPanel.Height - this.OnScreenDisp.Height) / 2);
            this.LoadingPictureBox.Location = new Point((this.ListPanel.Width - this.LoadingPictureBox.Width) / 4, (this.ListPanel.Height - this.LoadingPictureBox.Height) / 2);
        }

        private int FindSelectedIndex()
        {
            // Scans only this control's own rows and returns the first Selected one, or −1 when
            // none is.
            for (int i = 0; i < this.m_VideoItemList.Count; i++)
            {
                if (this.m_VideoItemList[i].Selected)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        public void VideoItemListControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int selIndex = this.FindSelectedIndex();
            int newSelIndex;//used for change in curr selection
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                // Up moves the Selected flag one row up unless it is already on the first row;
                // m_SelectedItem is not changed. The window scrolls only when the new row lies
                // above the first visible one.
                newSelIndex = selIndex - 1;
                if (selIndex > 0)
                {
                    this.m_VideoItemList[selIndex].Selected = false;
                    this.m_VideoItemList[newSelIndex].Selected = true;
                }
                if (newSelIndex < this.m_FirstItemDisplay && newSelIndex >= 0)
                {
                    UpButton_Click(this, new System.EventArgs());
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                newSelIndex = selIndex + 1;
                // As with Up, nothing moves when no item is selected (−1).
                if (selIndex >= 0 && selIndex < this.m_VideoItemList.Count - 1)
                {
                    this.m_VideoItemList[selIndex].Selected = false;
                    this.m_VideoItemList[newSelIndex].Selected = true;
                }
                // Scrolls once the new row passes the second-to-last visible row, so the selection
                // is kept off the possibly clipped last row. Example: with the window at 0 and
                // five rows, moving to index 4 scrolls the window to 1.
                if (newSelIndex > (m_FirstItemDisplay + m_NumItemDisplayPerPage - 2))
                {
                    DownButton_Click(this, new System.EventArgs());
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                if (selIndex >= 0 && selIndex < this.m_VideoItemList.Count)
                {
                    // Enter acts like a double click on the selected row, with the event arguments
                    // built from that row's Info.
                    VideoItem_OnDblClick(this.m_VideoItemList[selIndex], new VideoItemDblClickEventArgs(this.m_VideoItemList[selIndex].Info));
                }
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the control and holds the rows together with the buttons, the label and the
        /// loading icon; Clear removes only VideoItems from it, so those four stay.
        /// </summary>
        private System.Windows.Forms.Panel ListPanel;
        private System.Windows.Forms.PictureBox UpButton;
        private System.Windows.Forms.PictureBox DownButton;
        private System.Windows.Forms.Label OnScreenDisp;
        private System.Windows.Forms.PictureBox LoadingPictureBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoItemListControl));
            this.ListPanel = new System.Windows.Forms.Panel();
            this.DownButton = new System.Windows.Forms.PictureBox();
            this.UpButton = new System.Windows.Forms.PictureBox();
            this.LoadingPictureBox = new System.Windows.Forms.PictureBox();
            this.OnScreenDisp = new System.Windows.Forms.Label();
            this.ListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DownButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ListPanel
            // 
            this.ListPanel.BackColor = System.Drawing.Color.Transparent;
            this.ListPanel.Controls.Add(this.DownButton);
            this.ListPanel.Controls.Add(this.UpButton);
            this.ListPanel.Controls.Add(this.LoadingPictureBox);
            this.ListPanel.Controls.Add(this.OnScreenDisp);
            this.ListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListPanel.Location = new System.Drawing.Point(0, 0);
            this.ListPanel.Name = "ListPanel";
            this.ListPanel.Size = new System.Drawing.Size(332, 325);
            this.ListPanel.TabIndex = 3;
            this.ListPanel.SizeChanged += new System.EventHandler(this.ListPanel_SizeChanged);
            // 
            // DownButton
            // 
            this.DownButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.DownButton.Image = ((System.Drawing.Image)(resources.GetObject("DownButton.Image")));
            this.DownButton.Location = new System.Drawing.Point(96, 307);
            this.DownButton.Name = "DownButton";
            this.DownButton.Size = new System.Drawing.Size(138, 18);
            this.DownButton.TabIndex = 3;
            this.DownButton.TabStop = false;
            this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
            // 
            // UpButton
            // 
            this.UpButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UpButton.Image = ((System.Drawing.Image)(resources.GetObject("UpButton.Image")));
            this.UpButton.Location = new System.Drawing.Point(96, 0);
            this.UpButton.Name = "UpButton";
            this.UpButton.Size = new System.Drawing.Size(138, 18);
            this.UpButton.TabIndex = 0;
            this.UpButton.TabStop = false;
            this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
            // 
            // LoadingPictureBox
            // 
            this.LoadingPictureBox.BackColor = System.Drawing.Color.White;
            this.LoadingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("LoadingPictureBox.Image")));
            this.LoadingPictureBox.Location = new System.Drawing.Point(27, 89);
            this.LoadingPictureBox.Name = "LoadingPictureBox";
            this.LoadingPictureBox.Size = new System.Drawing.Size(32, 32);
            this.LoadingPictureBox.TabIndex = 2;
            this.LoadingPictureBox.TabStop = false;
            this.LoadingPictureBox.Visible = false;
            // 
            // OnScreenDisp
            // 
            this.OnScreenDisp.BackColor = System.Drawing.Color.White;
            this.OnScreenDisp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OnScreenDisp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnScreenDisp.ForeColor = System.Drawing.Color.Black;
            this.OnScreenDisp.Location = new System.Drawing.Point(87, 91);
            this.OnScreenDisp.Name = "OnScreenDisp";
            this.OnScreenDisp.Size = new System.Drawing.Size(206, 40);
            this.OnScreenDisp.TabIndex = 1;
            this.OnScreenDisp.Text = "Searching...";
            this.OnScreenDisp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OnScreenDisp.Visible = false;
            // 
            // VideoItemListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ListPanel);
            this.AutoScroll = true;
            this.Name = "VideoItemListControl";
            this.Size = new System.Drawing.Size(332, 325);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(VideoItemListControl_KeyUp);
            this.SizeChanged += new System.EventHandler(this.VideoItemListControl_SizeChanged);
            this.ListPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DownButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public string GetPlayListName(string Name, bool SaveMode)
        {
            if (!SaveMode)
            {
                // Without SaveMode only the extension is cut: "My.Mix.xml" gives "My.Mix". A name
                // with no dot makes LastIndexOf return −1, and String.Remove(−1) throws
                // ArgumentOutOfRangeException.
                int nDotLoc = Name.LastIndexOf(".");
                Name = Name.Remove(nDotLoc);
            }
            else
            {
                int nDotLoc = Name.LastIndexOf(".");
                Name = Name.Remove(nDotLoc);
                // SaveMode also cuts the folder part up to the last backslash:
                // "C:\lists\My.Mix.xml" gives "My.Mix". With no backslash, −1 + 1 is 0, so nothing
                // is removed.
                nDotLoc = Name.LastIndexOf("\\");
                Name = Name.Remove(0, nDotLoc + 1);
            }
            return Name;
        }
        #endregion
    }
}
