/*
 * Opens the main window and checks that the skin has placed and labelled its controls, and that
 * startup has created the local cache folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DesktopTube.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowTakesTheSkinAndStartsTheDownloadManager()
        {
            Ui.Run(() =>
            {
                frmMain form = new frmMain();
                form.Show();
                Assert.Equal(new System.Drawing.Point(55, 470), Ui.Find<Button>(form, "PlayButton").Location);
                Assert.Equal("Playlists", Ui.Find<Button>(form, "TabPlaylists").Text);
                // The folder name is spelled exactly as the application uses it.
                Assert.True(Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/DesktopeTube/data/cache"));
                // Closing the form inside the same Ui.Run call ends the test's window.
                form.Close();
            });
        }
    }
}
