/*
 * Exercises the utility helpers against the local test server, the video list and the skinned
 * slider. The first test fetches a page, pulls values out of it with named-group patterns, follows
 * redirects, downloads a file, and expects failures to come back as ApplicationException. The
 * second test shows that the list addresses items by VideoID: it finds, removes and copies them.
 * The third test paints the slider onto a bitmap and checks which image lands at sample points. It
 * then checks that a mouse click is passed on as the slider's own click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RobotUtility;
using Xunit;

namespace DesktopTube.Tests
{
    public class PublicCallsTests
    {
        [Fact]
        public void UtilityFetchesPagesFilesAndValues()
        {
            Uri player = new Uri(Ui.Server + "/watch?v=cat001");
            string page = Utility.GetPage(player);
            // The pattern must capture into a group named val, and that group's text is what gets
            // returned.
            Assert.Equal("Cat meets a cucumber", Utility.ExtractValue(page, "<title>(?<val>[^<]*)</title>"));
            // A pattern that matches nothing is expected to give an empty string rather than null
            // or an exception.
            Assert.Equal("", Utility.ExtractValue(page, "<nothing>(?<val>.*)</nothing>"));
            // More calls than a host has connections: each one gives its connection back.
            for (int i = 0; i < 3; i++)
                Assert.Equal(player, Utility.GetRedirect(player));

            string file = Path.GetTempFileName();
            Utility.GetFile(new Uri(Ui.Server + "/get_video?video_id=cat001&fmt=5"), file);
            // The expected size is written as 30 × 2000, which is 60000 bytes for this fmt.
            Assert.Equal(30 * 2000, new FileInfo(file).Length);
            File.Delete(file);

            // Port 1 on localhost is expected to refuse the connection, and the underlying error
            // must be kept as InnerException.
            ApplicationException error = Assert.Throws<ApplicationException>(() => Utility.GetPage(new Uri("http://localhost:1/")));
            Assert.NotNull(error.InnerException);
            // An unknown video_id must also surface as ApplicationException, not as a raw web
            // error.
            Assert.Throws<ApplicationException>(() => Utility.GetFile(new Uri(Ui.Server + "/get_video?video_id=none"), Path.GetTempFileName()));
        }

        [Fact]
        public void VideoItemsFindsAndRemovesByVideoId()
        {
            VideoItems items = new VideoItems();
            foreach (string id in new[] { "a1", "b2", "c3" })
            {
                VideoInfo vi = new VideoInfo();
                vi.VideoID = id;
                items.Add(vi);
            }
            Assert.True(items.Contains("b2"));
            Assert.False(items.Contains("zz"));
            // Find returns the zero-based position, so c3, added third, is at index 2, and a
            // missing id gives -1.
            Assert.Equal(2, items.Find("c3"));
            Assert.Equal(-1, items.Find("zz"));

            items.Remove("b2");
            // Removing an id that is not in the list is expected to do nothing.
            items.Remove("zz");
            VideoInfo[] copy = new VideoInfo[3];
            // Copying starts at index 1, so slot 0 stays null, and the remaining a1 and c3 have
            // closed the gap left by b2.
            items.CopyTo(copy, 1);
            Assert.Equal(new[] { null, "a1", "c3" }, Array.ConvertAll(copy, vi => vi == null ? null : vi.VideoID));
        }

        [Fact]
        public void SliderPaintsBackgroundValueBarAndTipAndRaisesItsClick()
        {
            SkinnedSliderBar slider = new SkinnedSliderBar();
            slider.Size = new Size(200, 14);
            slider.ImageBackground = Properties.Resources.SliderBackground;
            slider.ImageForeground = Properties.Resources.SliderForeground;
            slider.ImageTip = Properties.Resources.SliderTip;
            // With Length 200 and both maxima at 100, each unit is 2 pixels, so Value 25 maps to
            // 50 px and Value2 50 maps to 100 px.
            slider.Length = 200;
            slider.Maximum = 100;
            slider.Maximum2 = 100;
            slider.Value2 = 50;
            slider.Value = 25;

            Bitmap canvas = new Bitmap(200, 14);
            using (Graphics g = Graphics.FromImage(canvas))
                Ui.Raise(slider, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 200, 14)));
            // The sample points at x = 20, 70, 102 and 150 fall on either side of those 50 px and
            // 100 px marks, and row 7 is the middle of the 14-pixel height.
            Assert.Equal(Properties.Resources.SliderForeground.GetPixel(0, 0), canvas.GetPixel(20, 7));
            Assert.Equal(Properties.Resources.SliderBackground.GetPixel(0, 0), canvas.GetPixel(70, 7));
            Assert.Equal(Properties.Resources.SliderTip.GetPixel(0, 0), canvas.GetPixel(102, 7));
            Assert.Equal(Properties.Resources.SliderBackground.GetPixel(0, 0), canvas.GetPixel(150, 7));

            int clickedAt = -1;
            slider.OnClick += (sender, e) => clickedAt = e.X;
            // The click's X of 42 is expected to reach the handler unchanged.
            Ui.Raise(slider, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 42, 3, 0));
            Assert.Equal(42, clickedAt);
        }
    }
}
