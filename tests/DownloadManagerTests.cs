using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using GlacialComponents.Controls;
using Xunit;
using Info = DesktopTube.frmDownloadManager.DownloadInfo;

namespace DesktopTube.Tests
{
    // Each test gets a fresh singleton, ticked by hand; the user's saved list is put back after it.
    public class DownloadManagerTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static readonly string SaveFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "/DesktopeTube/data/cache/DownloadList.xml";
        private readonly byte[] m_Saved;

        public DownloadManagerTests()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SaveFile));
            this.m_Saved = File.Exists(SaveFile) ? File.ReadAllBytes(SaveFile) : null;
            File.Delete(SaveFile);
            Ui.Run(Reset);
        }

        public void Dispose()
        {
            Ui.Run(Reset);
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), "dm-test-*"))
                File.Delete(file);
            File.Delete(SaveFile);
            if (this.m_Saved != null)
                File.WriteAllBytes(SaveFile, this.m_Saved);
        }

        // Stops the current singleton and forgets it, so the next Instance() starts anew.
        private static void Reset()
        {
            FieldInfo single = typeof(frmDownloadManager).GetField("m_SingleInstance", Any);
            frmDownloadManager old = (frmDownloadManager)single.GetValue(null);
            if (old != null)
            {
                ((Timer)Get(old, "SchedulerTimer")).Stop();
                foreach (GLItem item in List(old).Items)
                    Web(item)?.CancelAsync();
            }
            single.SetValue(null, null);
        }

        private static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        private static GlacialList List(frmDownloadManager dm) => (GlacialList)Get(dm, "DownloadList");
        private static Info InfoOf(GLItem item) => (Info)item.Tag;
        private static WebClient Web(GLItem item) => InfoOf(item).GetWebClient();
        private static string Status(GLItem item) => item.SubItems[2].Text;
        private static bool TickUntil(frmDownloadManager dm, Func<bool> done) =>
            Ui.Until(() => { Ui.Call(dm, "SchedulerTimer_Tick", null, EventArgs.Empty); return done(); });

        private static VideoInfo Video(string id)
        {
            VideoInfo vi = new VideoInfo();
            vi.Title = id;
            vi.VideoUrl = Ui.Server + "/get_video?video_id=" + id;
            return vi;
        }

        private static string Dest(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "dm-test-" + name + ".flv");
            File.Delete(path);
            return path;
        }

        [Fact]
        public void DownloadsNowAtOnceAndLaterAtItsTime()
        {
            Ui.Run(() =>
            {
                frmDownloadManager dm = frmDownloadManager.Instance();
                GlacialList list = List(dm);
                string now = Dest("now"), later = Dest("later");
                dm.AddEntry(Video("gtr002"), now);
                dm.AddEntry(Video("cat001"), DateTime.Now.AddSeconds(4), later);
                Assert.True(TickUntil(dm, () => ((ProgressBar)list.Items[0].SubItems[3].Control).Value > 0));
                Assert.StartsWith("Downloading ", Status(list.Items[0]));
                Assert.True(TickUntil(dm, () => list.Items.Count == 1));
                Assert.Equal(95 * 1000, new FileInfo(now).Length);
                Assert.Equal(Info.DownloadStatus.Idle, InfoOf(list.Items[0]).Status);
                Assert.False(File.Exists(later));
                Assert.True(TickUntil(dm, () => list.Items.Count == 0));
                Assert.Equal(30 * 1000, new FileInfo(later).Length);
            });
        }

        [Fact]
        public void RunsAtMostFiveDownloadsAtOnce()
        {
            Ui.Run(() =>
            {
                frmDownloadManager dm = frmDownloadManager.Instance();
                GlacialList list = List(dm);
                string sixth = Dest("six5");
                for (int i = 0; i < 6; i++)
                    dm.AddEntry(Video("cat001"), i < 5 ? Dest("six" + i) : sixth);
                Assert.True(TickUntil(dm, () => Status(list.Items[5]) == "Queing"));
                for (int i = 0; i < 5; i++)
                    Assert.Equal(Info.DownloadStatus.Downloading, InfoOf(list.Items[i]).Status);
                Assert.Null(Web(list.Items[5]));
                Assert.True(TickUntil(dm, () => list.Items.Count == 0));
                Assert.Equal(30 * 1000, new FileInfo(sixth).Length);
            });
        }

        [Fact]
        public void DeleteKeyAndMenuCancelAndRemoveTheSelectedRow()
        {
            Ui.Run(() =>
            {
                frmDownloadManager dm = frmDownloadManager.Instance();
                dm.Show();
                GlacialList list = List(dm);
                // The largest file, so that both transfers still run when the row goes.
                VideoInfo large = Video("trv001");
                large.VideoUrl += "&fmt=35";
                dm.AddEntry(large, Dest("del0"));
                dm.AddEntry(large, Dest("del1"));
                Assert.True(TickUntil(dm, () => Status(list.Items[0]).EndsWith("%...") && Status(list.Items[1]).EndsWith("%...")));
                WebClient first = Web(list.Items[0]), second = Web(list.Items[1]);
                ToolStripMenuItem remove = (ToolStripMenuItem)Get(dm, "removeDownloadToolStripMenuItem");

                Ui.Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, list.HeaderHeight + 5, 0));
                Ui.Call(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(1, list.Items.Count);
                Assert.Same(second, Web(list.Items[0]));
                Assert.True(Ui.Until(() => !first.IsBusy));

                list.ContextMenuStrip.Show(list, new Point(50, 5));
                Assert.False(remove.Enabled);
                list.ContextMenuStrip.Close();
                Ui.Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 50, list.HeaderHeight + 5, 0));
                list.ContextMenuStrip.Show(list, new Point(50, list.HeaderHeight + 5));
                Assert.True(remove.Enabled);
                remove.PerformClick();
                list.ContextMenuStrip.Close();
                Assert.Equal(0, list.Items.Count);
                Assert.True(Ui.Until(() => !second.IsBusy));

                // The removed downloads and three that fail give their slots back.
                foreach (string missing in new[] { "none1", "none2", "none3" })
                    dm.AddEntry(Video(missing), Dest(missing));
                string after = Dest("after");
                dm.AddEntry(Video("cat001"), after);
                Assert.True(TickUntil(dm, () => list.Items.Count == 3));
                Assert.Equal("Error", Status(list.Items[0]));
                Assert.Equal(30 * 1000, new FileInfo(after).Length);
                dm.Close();
                Assert.False(dm.Visible);
            });
        }

        [Fact]
        public void ShutdownSavesTheListAndTheNextStartResumesIt()
        {
            Ui.Run(() =>
            {
                frmDownloadManager dm = frmDownloadManager.Instance();
                string now = Dest("resume"), later = Dest("resume-later");
                dm.AddEntry(Video("gtr002"), now);
                dm.AddEntry(Video("cat001"), DateTime.Now.AddHours(1), later);
                Assert.True(TickUntil(dm, () => Web(List(dm).Items[0]) != null));
                WebClient web = Web(List(dm).Items[0]);
                dm.Shutdown();
                Assert.True(Ui.Until(() => !web.IsBusy));
                Assert.True(File.Exists(SaveFile));

                Reset();
                dm = frmDownloadManager.Instance();
                GlacialList list = List(dm);
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(later, InfoOf(list.Items[1]).DestPath);
                Assert.Equal(Info.DownloadStatus.ToBeResume, InfoOf(list.Items[0]).Status);
                Assert.True(TickUntil(dm, () => list.Items.Count == 1));
                Assert.Equal(95 * 1000, new FileInfo(now).Length);
                Assert.Equal("Resuming", Status(list.Items[0]));
                Assert.False(File.Exists(later));
            });
        }
    }
}
