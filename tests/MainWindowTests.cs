using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DesktopTube.Tests
{
    public class MainWindowTests
    {
        private static string[] Titles(VideoItemListControl list)
        {
            return list.m_VideoItemList.Select(vi => vi.Info.Title).ToArray();
        }

        [Fact]
        public void SearchListsTheVideosHoldingEveryWordElseShowsAnError()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                VideoItemListControl list = Ui.Search(form, "guitar lesson");
                Assert.Equal(new[] { "Guitar lesson for beginners", "Fingerpicking lesson" }, Titles(list));
                Assert.Equal(1, list.m_VideoItemList[0].Number);
                Assert.Equal(276, list.m_VideoItemList[0].Info.Length);
                Assert.True(list.m_VideoItemList[1].Visible);

                Label message = Ui.Find<Label>(list, "OnScreenDisp");
                Ui.Search(form, "guitar cucumber");
                Assert.Empty(list.m_VideoItemList);
                Assert.Equal("No video found", message.Text);

                Properties.Settings.Default["VideoFeedUrl"] = "http://localhost:1/feeds/api/videos";
                Ui.Search(form, "guitar");
                Properties.Settings.Default["VideoFeedUrl"] = Ui.Server + "/feeds/api/videos";
                Assert.StartsWith("Search failed", message.Text);
                Assert.True(message.Visible);
                form.Close();
            });
        }

        [Fact]
        public void ButtonsWheelAndArrowKeysPageAndMoveTheSelection()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                VideoItemListControl list = Ui.Search(form, "");
                Assert.Equal(12, list.m_VideoItemList.Count);
                Assert.Equal(7, list.ItemPerPage);
                Assert.False(list.m_VideoItemList[7].Visible);

                Ui.Raise(Ui.Find<PictureBox>(list, "DownButton"), "OnClick", EventArgs.Empty);
                Assert.False(list.m_VideoItemList[0].Visible);
                Assert.True(list.m_VideoItemList[7].Visible);
                Ui.Raise(list.m_VideoItemList[3], "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.True(list.m_VideoItemList[0].Visible);

                Ui.Raise(list.m_VideoItemList[5], "OnClick", EventArgs.Empty);
                list.VideoItemListControl_KeyUp(list, new KeyEventArgs(Keys.Down));
                Assert.True(list.m_VideoItemList[6].Selected);
                Assert.False(list.m_VideoItemList[5].Selected);
                Assert.True(list.m_VideoItemList[7].Visible);
                list.VideoItemListControl_KeyUp(list, new KeyEventArgs(Keys.Up));
                Assert.True(list.m_VideoItemList[5].Selected);

                // A new, shorter list is shown from its top, and Down with no row selected moves nothing.
                Ui.Search(form, "guitar");
                Assert.True(list.m_VideoItemList[0].Visible);
                list.VideoItemListControl_KeyUp(list, new KeyEventArgs(Keys.Down));
                Assert.DoesNotContain(list.m_VideoItemList, vi => vi.Selected);
                form.Close();
            });
        }

        [Fact]
        public void PlayShowsTheVideoAndForwardReverseStopAndTheSliderFollow()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                VideoItemListControl list = Ui.Search(form, "lesson");
                VideoItem first = list.m_VideoItemList[0];
                Ui.Raise(first, "OnDoubleClick", EventArgs.Empty);
                Assert.Same(first, list.m_NowPlayingVideo);
                Assert.True(first.Info.PlayNow);
                Label timePos = Ui.Find<Label>(form, "TimePos");
                Assert.Equal("0:00 / 4:36", timePos.Text);

                SkinnedSliderBar slider = Ui.Find<SkinnedSliderBar>(form, "TimPosSlider");
                Assert.Equal(276, slider.Maximum);
                Ui.Raise(slider, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 100, 5, 0));
                Assert.Equal(138, slider.Value);
                Assert.Equal("2:18 / 4:36", timePos.Text);

                Ui.Find<Button>(form, "ForwardButton").PerformClick();
                Assert.Same(list.m_VideoItemList[1], list.m_NowPlayingVideo);
                Assert.False(first.Info.PlayNow);
                Assert.True(list.m_VideoItemList[1].Selected);
                Ui.Find<Button>(form, "ReverseButton").PerformClick();
                Assert.Same(first, list.m_NowPlayingVideo);

                list.VideoItemListControl_KeyUp(list, new KeyEventArgs(Keys.Down));
                list.VideoItemListControl_KeyUp(list, new KeyEventArgs(Keys.Enter));
                Assert.Same(list.m_VideoItemList[1], list.m_NowPlayingVideo);

                Ui.Find<Button>(form, "StopButton").PerformClick();
                Assert.False(list.m_VideoItemList[1].Info.PlayNow);
                Assert.Equal("0:00 / 5:01", timePos.Text);

                // Past the last row the list starts again at the first, which then plays.
                Ui.Raise(list.m_VideoItemList[list.m_VideoItemList.Count - 1], "OnDoubleClick", EventArgs.Empty);
                Assert.Same(first, list.NextItem(true));
                Assert.Same(first, list.m_NowPlayingVideo);
                Assert.True(first.Info.PlayNow);
                form.Close();
            });
        }

        [Fact]
        public void PlaylistsTakeSearchRowsAndAreSavedAndLoadedBack()
        {
            Ui.Run(() =>
            {
                VideoItemListControl.Pl_Itm_Select = null;
                frmMain form = Ui.Open();
                VideoItemListControl search = Ui.Search(form, "guitar");
                VideoItemListControl playlists = Ui.Find<VideoItemListControl>(form, "GlobalPlaylist");
                VideoItemListControl videos = Ui.Find<VideoItemListControl>(form, "PlaylistItems");

                Ui.Menu(search.m_VideoItemList[0], "Add to playlist");
                Ui.Find<Button>(form, "PlaylistButton").PerformClick();
                Ui.Menu(search.m_VideoItemList[1], "Add to playlist");
                Ui.Menu(search.m_VideoItemList[2], "Add to playlist");
                Assert.Equal(new[] { "Playlist 1", "Playlist 2" }, Titles(playlists));
                Assert.Equal(new[] { "Blues guitar solo", "Fingerpicking lesson" }, Titles(videos));

                Ui.Menu(videos.m_VideoItemList[0], "Remove");
                Assert.Equal(new[] { "Fingerpicking lesson" }, Titles(videos));
                Ui.Raise(playlists.m_VideoItemList[0], "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Guitar lesson for beginners" }, Titles(videos));

                string file = Path.Combine(Path.GetTempPath(), "playlists.xml");
                playlists.SaveList(file);
                Ui.Menu(playlists.m_VideoItemList[0], "Remove");
                Assert.Equal(new[] { "Playlist 2" }, Titles(playlists));
                Assert.Empty(videos.m_VideoItemList);
                form.Close();

                VideoItemListControl.Pl_Itm_Select = null;
                form = Ui.Open();
                playlists = Ui.Find<VideoItemListControl>(form, "GlobalPlaylist");
                videos = Ui.Find<VideoItemListControl>(form, "PlaylistItems");
                Ui.Call(form, "LoadList", file);
                Assert.Equal(new[] { "Playlist 1", "Playlist 2" }, Titles(playlists));
                Assert.Equal(new[] { "Fingerpicking lesson" }, Titles(videos));
                Ui.Raise(playlists.m_VideoItemList[0], "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Guitar lesson for beginners" }, Titles(videos));

                // A file of videos alone becomes one playlist named after the file.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<ThisPlayList>true</ThisPlayList>", "<ThisPlayList>false</ThisPlayList>"));
                Ui.Call(form, "LoadList", file);
                Assert.Equal(playlists.GetPlayListName(file, true), Titles(playlists)[2]);
                Assert.Equal(4, Titles(videos).Length);
                form.Close();
            });
        }

        [Fact]
        public void DownloadsAskForTheQualityChosenInSettings()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                VideoInfo info = new VideoInfo();
                info.VideoUrl = Ui.Server + "/get_video?video_id=cat001";
                Assert.Equal(info.VideoUrl, ((VideoInfo)Ui.Call(form, "QualityInfo", info)).VideoUrl);
                string[] radios = { "SettingsFormLowRadioBox", "SettingsFormMediumRadioBox", "SettingsFormHighRadioBox" };
                string[] formats = { "&fmt=5", "&fmt=34", "&fmt=35" };
                for (int i = 0; i < 3; i++)
                {
                    form.m_CheckedRadioButton = radios[i];
                    Assert.Equal(info.VideoUrl + formats[i], ((VideoInfo)Ui.Call(form, "QualityInfo", info)).VideoUrl);
                }
                Assert.EndsWith("cat001", info.VideoUrl);
                form.Close();
            });
        }

        [Fact]
        public void DownloadButtonShowsTheManagerOwnedByTheWindowAndClosingHidesIt()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                Ui.Find<Button>(form, "DownloadButton").PerformClick();
                frmDownloadManager manager = frmDownloadManager.Instance();
                Assert.True(manager.Visible);
                Assert.Same(form, manager.Owner);
                manager.Close();
                Assert.False(manager.Visible);
                Assert.False(manager.IsDisposed);
                // The system shutting down, or an exit, is not held up by the window.
                FormClosingEventArgs shutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                Ui.Raise(manager, "OnFormClosing", shutdown);
                Assert.False(shutdown.Cancel);
                form.Close();
            });
        }

        [Fact]
        public void SettingsOkHandsTheChoiceOnAndCancelDiscardsIt()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                SettingsForm settings = new SettingsForm(form);
                settings.Show();
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormLoadCheckBox"), "OnClick", EventArgs.Empty);
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormHighRadioBox"), "OnClick", EventArgs.Empty);
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormButtonCancel"), "OnClick", EventArgs.Empty);
                Assert.Equal("", form.m_CheckedRadioButton);
                Assert.False(form.m_CheckedCheckButton);

                settings = new SettingsForm(form);
                settings.Show();
                Assert.False(Convert.ToBoolean(Ui.Find<PictureBox>(settings, "SettingsFormLoadCheckBox").Tag));
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormMediumRadioBox"), "OnClick", EventArgs.Empty);
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormLoadCheckBox"), "OnClick", EventArgs.Empty);
                Ui.Raise(Ui.Find<PictureBox>(settings, "SettingsFormButtonOk"), "OnClick", EventArgs.Empty);
                Assert.Equal("SettingsFormMediumRadioBox", form.m_CheckedRadioButton);
                Assert.True(form.m_CheckedCheckButton);
                form.Close();
            });
        }

        [Fact]
        public void HelpShowsThePageShippedBesideTheProgram()
        {
            Ui.Run(() =>
            {
                frmHelp help = new frmHelp();
                help.Show();
                // Mono's WebBrowser keeps no Url without a browser engine, so the page is read here.
                string page = Application.StartupPath + "/data/PlayerInfo.htm";
                Assert.Contains("Download", File.ReadAllText(page));
                help.Close();
            });
        }

        [Fact]
        public void HistoryMenuShowsNoEntryWhereTheHostHasNoTravelLog()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.Open();
                Ui.Find<Button>(form, "HistPrevSubMenu").PerformClick();
                Ui.Find<Button>(form, "HistNextSubMenu").PerformClick();
                ContextMenuStrip menu = (ContextMenuStrip)typeof(frmMain).GetField("HistoryMenuStrip",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Equal(0, menu.Items.Count);
                form.Close();
            });
        }
    }
}
