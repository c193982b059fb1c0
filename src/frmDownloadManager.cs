using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using GlacialComponents.Controls;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Xml.Serialization;

namespace DesktopTube
{
    public partial class frmDownloadManager:Form
    {

        /// <summary>
        /// member class to hold information about a
        /// particular Download
        /// </summary>
        /// 
        public class DownloadInfo
        {
            /// <summary>
            /// The video title
            /// </summary>
            public string Title;


            /// <summary>
            /// The Video Id of this download
            /// </summary>
            public string VideoID;

            /// <summary>
            /// The status of this particular download item
            /// </summary>
            public enum DownloadStatus { Idle = 0, Downloading , Completed , Error , ToBeResume};
            /// <summary>
            /// Idle is 0, so a new DownloadInfo starts Idle. ToBeResume is set only by Shutdown and
            /// is turned back into Idle by the scheduler.
            /// </summary>
            public DownloadStatus Status;


            /// <summary>
            /// The download percentage
            /// </summary>
            public int DownloadProgress;

            /// <summary>
            /// The thumbnail url of this download item
            /// </summary>
            public string ThumbnailUrl;

            /// <summary>
            /// The time to download this video
            /// </summary>
            public DateTime DownloadTime;


            /// <summary>
            /// The destination path of this download item
            /// </summary>
            public string DestPath;

            // Web client used by this download item
            private WebClient m_WebClient;

            /// <summary>
            /// Set our web client instance
            /// </summary>
            public void SetWebClient(WebClient web)
            {
                // m_WebClient is private, so XmlSerializer does not save it. After a reload it
                // stays null until the scheduler starts a download.
                m_WebClient = web;
            }

            
            /// <summary>
            /// Gets web client instance
            /// </summary>
            public WebClient GetWebClient()
            {
                return m_WebClient;
            }
        }


        /// <summary>
        /// Create our object intance
        /// </summary>
        private frmDownloadManager()
        {
            // The constructor is private, so the only instance is the one Instance() creates.
            InitializeComponent();
        }


        /// <summary>
        /// Our singleton object
        /// </summary>
        private static frmDownloadManager m_SingleInstance = null;

        /// <summary>
        /// This is the file we use to save/load 
        /// our Download List.
        /// </summary>
        private static readonly string SaveFilePath = 
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) +
            "\\DesktopeTube\\data\\cache\\DownloadList.xml";



        /// <summary>
        /// Call this only after Instance(), because it starts the timer of the singleton.
        /// </summary>
        public void Start()
        {
            frmDownloadManager.m_SingleInstance.SchedulerTimer.Start();
        }

        // list of removal items
        private List<GLItem> m_RemoveList = new List<GLItem>();

        /// <summary>
        /// Overload the instance operator and construct our frmDownloadManager
        /// from our save file.
        /// </summary>
        public static frmDownloadManager Instance()
        {
            // have we yet to be created ?
            if (frmDownloadManager.m_SingleInstance == null)
            {
                // create our object instance
                frmDownloadManager.m_SingleInstance = new frmDownloadManager();

                XmlSerializer SerializerObj = new XmlSerializer(typeof(List<DownloadInfo>));

                // Does a save file exists ? if yes then load it back from the save file.
                if (File.Exists(frmDownloadManager.SaveFilePath))
                {
                    // If the save file cannot be read or parsed, the error is swallowed and the
                    // form starts with the items added before the failure.
                    FileStream ReadFileStream = null;
                    try
                    {
                        // Create a new file stream for reading the XML file
                        ReadFileStream = new FileStream(frmDownloadManager.SaveFilePath, FileMode.Open);

                        // Load our object
                        List<frmDownloadManager.DownloadInfo> SavedList =
                            (List<frmDownloadManager.DownloadInfo>)SerializerObj.Deserialize(ReadFileStream);

                        // Close the file
                        ReadFileStream.Close();


                        // Items keep their saved status. Shutdown saves every item as ToBeResume,
                        // so each one is scheduled again on the first tick.
                        foreach (DownloadInfo Info in SavedList)
                        {
                            m_SingleInstance.AddItem(Info);
                        }

                    }
                    catch (Exception)
                    {
                        // The file is closed even when it cannot be parsed.
                        if (ReadFileStream != null)
                            ReadFileStream.Close();
                    }
                }
            }
            // return our instance
            return frmDownloadManager.m_SingleInstance;
        }


    
        /// <summary>
        /// Adds a new downloaded item into our Glacial List container
        /// This version deal with timing
        /// </summary>
        public void AddEntry(VideoInfo vi, DateTime TimeToDownload , string DestPath)
        {
            DownloadInfo DInfo = 
                new DownloadInfo();

            DInfo.ThumbnailUrl = vi.Thumbnail;
            // The scheduler passes VideoID straight to new Uri, so it must hold a full download
            // URL.
            DInfo.VideoID      = vi.VideoUrl;
            DInfo.Title        = vi.Title;
            DInfo.DownloadTime = TimeToDownload;
            DInfo.DestPath     = DestPath;
            this.AddItem(DInfo);
        }


        /// <summary>
        /// Adds a new downloaded item into our Glacial List container
        /// </summary>
        public void AddEntry(VideoInfo vi , string DestPath)
        {
            DownloadInfo DInfo =
                new DownloadInfo();

            DInfo.ThumbnailUrl = vi.Thumbnail;
            DInfo.VideoID      = vi.VideoUrl;
            DInfo.Title        = vi.Title;
            // Because the time is now, the scheduler starts this download on a later tick, as soon
            // as one of the five slots is free.
            DInfo.DownloadTime = System.DateTime.Now;
            DInfo.DestPath     = DestPath;

            this.AddItem(DInfo);
        }


        /// <summary>
        /// When user wish to exit from the program , this
        /// method is called to save our current Download List
        /// into an XML file for future loading.
        /// </summary>
        public void Shutdown()
        {
            // Create our list container
            List<frmDownloadManager.DownloadInfo> ListContainer =
                new List<frmDownloadManager.DownloadInfo>();

            DownloadInfo Info;

            // Populate our list container with our Download List
            foreach (GLItem Item in this.DownloadList.Items)
            {
                // AddItem sets every Tag to a DownloadInfo.
                Info = (Item.Tag as DownloadInfo);

                if (Info.GetWebClient() != null &&
                    Info.GetWebClient().IsBusy == true)
                {
                    Info.GetWebClient().CancelAsync();
                }

                // Every saved item, busy or not, is marked ToBeResume. On the next start a new
                // download is begun to DestPath once its time has passed.
                Info.Status = DownloadInfo.DownloadStatus.ToBeResume;
                ListContainer.Add(Info);
            }


            // Create our Object needed for serialization
            XmlSerializer SerializerObj = new XmlSerializer(typeof(List<frmDownloadManager.DownloadInfo>));

            // Create our file container
            TextWriter WriteFileStream = 
                new StreamWriter(frmDownloadManager.SaveFilePath);

            // Serialize the object and write the contents
            // to the file
            SerializerObj.Serialize(WriteFileStream, ListContainer);

            WriteFileStream.Close();
        }

        /// <summary>
        /// Adds a new DownloadInfo item into a GlacialList
        /// </summary>
        /// <param name="DInfo"></param>
        private void AddItem( DownloadInfo DInfo )
        {
            // The SubItems indices below must follow the designer column order: thumbnail, title,
            // status, progress, time, file.
            GLItem Item = this.DownloadList.Items.Add(DInfo.Title);

            Item.Tag = DInfo;
            // The picture starts empty. The scheduler fills it from the thumbnail cache on a later
            // tick.
            Item.SubItems[0].Control = new PictureBox();
            (Item.SubItems[0].Control as PictureBox).BackgroundImageLayout = ImageLayout.Stretch;

            Item.SubItems[1].Text = DInfo.Title;
            Item.SubItems[2].Text = "Idle";

            Item.SubItems[3].Control = new ProgressBar();
            // The quoted slash and colon are written as they are instead of as the culture's
            // separators. hh tt gives a 12-hour clock with AM/PM.
            Item.SubItems[4].Text = DInfo.DownloadTime.ToString("MM'/'dd'/'yyyy hh':'mm tt");
            // This shows only the file name, so "C:\v\a.mp4" gives "a.mp4". With no backslash, -1
            // + 1 = 0 keeps the whole string.
            Item.SubItems[5].Text = DInfo.DestPath.Substring(DInfo.DestPath.LastIndexOf('\\') + 1);

        }

        /// <summary>
        /// Execute scheduler action at every second.
        /// </summary>
        private void SchedulerTimer_Tick(object sender, EventArgs e)
        {
            // Remove all those items that are "Completed" Downloading.
            foreach (GLItem Item in m_RemoveList)
            {
                // Completed rows are collected during the loop below and removed here on the next
                // tick, not while the list is being enumerated.
                this.DownloadList.Items.Remove(Item);
            }

            // Clear remove container
            m_RemoveList.Clear();

            // refresh the list.
            this.DownloadList.Refresh();


            // loop and process our download list
            foreach (GLItem Item in this.DownloadList.Items)
            {
                // Get download information
                DownloadInfo Info = (Item.Tag as DownloadInfo);

                // Every row gets its PictureBox in AddItem.
                PictureBox ThumbnailPicture = (Item.SubItems[0].Control) as PictureBox;

                // Get the thumbail image from the cache directory and load it
                // into the item thumbnail image if it haven't already been loaded.
                if (ThumbnailPicture.BackgroundImage == null)
                {
                    try
                    {
                      string strAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) +
                                                            "\\DesktopeTube";

                        // update the new thumbnail image
                        ThumbnailPicture.BackgroundImage =
                            Image.FromFile(strAppDataPath +
                            "\\data\\cache\\file" + Info.ThumbnailUrl.Replace("http://", "").Replace("/", "_") + ".jpg");
                    }
                    catch
                    {
                    }
                }
                
                // Check to see if this item is downloading, or has failed
                if (Info.Status == DownloadInfo.DownloadStatus.Downloading || Info.Status == DownloadInfo.DownloadStatus.Error)
                {
                    // do nothing
                }
                else if (Info.Status == DownloadInfo.DownloadStatus.Completed )
                {
                    // The row is removed at the start of the next tick, but its slot is freed now.
                    m_RemoveList.Add(Item);
                    m_nDownloading--;
                }
                else if (Info.Status == DownloadInfo.DownloadStatus.ToBeResume )
                {
                    // An Idle item with a past DownloadTime is started by the next tick's Idle
                    // branch.
                    Info.Status = DownloadInfo.DownloadStatus.Idle;
                    Item.SubItems[2].Text = "Resuming"; // update its status and start the download process.
                }
                else
                {
                    // Schedule for next download
                    TimeSpan Span = System.DateTime.Now - Info.DownloadTime;

                    // download time reached ?
                    if (Span.TotalSeconds > 0 )
                    {
                        // Check maximum downloads.
                        if ( m_nDownloading < MAX_DOWNLOADS )
                        {
                            // The slot is counted before the download starts, so no more than
                            // MAX_DOWNLOADS run at once.
                            m_nDownloading++;
                            
                            // start the download
                            WebClient Web = new WebClient();

                            // WebClient raises these events on the thread that started the
                            // download. This is the UI thread of the timer tick, so the handlers
                            // may update controls.
                            Web.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
                            Web.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);

                            // The status is set before the call, so later ticks skip this item.
                            Info.Status = DownloadInfo.DownloadStatus.Downloading;  // update its status
                            Info.SetWebClient(Web);

                            // VideoID holds the media URL. The row is passed as the user token,
                            // and both handlers recover it from e.UserState.
                            Web.DownloadFileAsync(new Uri(Info.VideoID), Info.DestPath, Item);
                            Item.SubItems[2].Text = "Downloading..."; // update its status and start the download process.
                        }
                        else
                        {
                            // The item stays Idle and is checked again each tick until a slot is
                            // free.
                            Item.SubItems[2].Text = "Queing";
                        }
                    }
                }
            }
        }


        private void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Only a download with no error is marked Completed and so has its row removed and its
            // slot freed by the scheduler. A failed or cancelled one is marked Error, which the
            // scheduler leaves alone, and frees its slot here.
            GLItem Item = e.UserState as GLItem;
            if (e.Error == null)
            {
                (Item.Tag as DownloadInfo).Status = DownloadInfo.DownloadStatus.Completed;
                Item.SubItems[2].Text = "Complete"; // update its status
            }
            else
            {
                (Item.Tag as DownloadInfo).Status = DownloadInfo.DownloadStatus.Error;
                Item.SubItems[2].Text = "Error";
                m_nDownloading--;
            }
        }

        /// <summary>
        /// The ProgressBar keeps its default 0 to 100 range, which matches ProgressPercentage.
        /// </summary>
        private void DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            GLItem Item = e.UserState as GLItem;
            (((Item.SubItems[3]).Control) as ProgressBar).Value = e.ProgressPercentage;
            (Item.Tag as DownloadInfo).Status = DownloadInfo.DownloadStatus.Downloading;
            // For example, 42 shows "Downloading 42%...".
            Item.SubItems[2].Text = "Downloading " + e.ProgressPercentage.ToString() + "%...";
        }

        // We limit our maximum parallel download tasks to five
        private const int MAX_DOWNLOADS = 5;

        /// <summary>
        /// This counts downloads that have started and have neither failed nor been seen as
        /// Completed by the scheduler.
        /// </summary>
        private int m_nDownloading = 0;

        private void frmDownloadManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes it, the window is only hidden. The singleton, its timer and
            // running downloads stay alive. Its owner, the system or an exit closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        private void DownloadList_KeyDown(object sender, KeyEventArgs e)
        {
            // we have a valid selected item and user press the delete key ?
            if ( e.KeyCode == Keys.Delete && this.DownloadList.SelectedItems.Count > 0 )
            {
                // Any running transfer is cancelled before its row is removed.
                DownloadInfo Info = ( DownloadList.SelectedItems[0] as GLItem).Tag as DownloadInfo;

               if (Info.GetWebClient() != null &&
                   Info.GetWebClient().IsBusy == true)
                {
                    Info.GetWebClient().CancelAsync();
                }

                // delete the selected item
                this.DownloadList.Items.Remove( DownloadList.SelectedItems[0] as GLItem );
                this.Refresh();
            }
        }

        /// <summary>
        /// This does the same work as the Delete key handler.
        /// </summary>
        private void removeDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DownloadList.SelectedItems.Count > 0)
            {
                DownloadInfo Info = (DownloadList.SelectedItems[0] as GLItem).Tag as DownloadInfo;

                if (Info.GetWebClient() != null &&
                    Info.GetWebClient().IsBusy == true)
                {
                    Info.GetWebClient().CancelAsync();
                }

                // delete the selected item
                this.DownloadList.Items.Remove(DownloadList.SelectedItems[0] as GLItem);
                this.Refresh();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Remove is only offered when a row is selected.
            if ( DownloadList.SelectedItems.Count > 0 )
            {
                removeDownloadToolStripMenuItem.Enabled = true;
            }
            else
            {
                removeDownloadToolStripMenuItem.Enabled = false;
            }
        }
    }
}
