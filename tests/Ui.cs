using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopTube.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread, as the program runs on its one main thread,
    /// and starts the stand-in video server that the setting VideoFeedUrl names.
    /// </summary>
    public static class Ui
    {
        public const int Port = 18642;
        public static readonly string Server = "http://localhost:" + Port;
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // Like Application.Run, the thread posts callbacks (such as WebClient's) to itself.
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action a in Work.GetConsumingEnumerable())
                    a();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Properties.Settings.Default["VideoFeedUrl"] = Server + "/feeds/api/videos";
            VideoServer.Program.Start(Port);
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                Work.Add(() => { try { body(); } catch (Exception ex) { error = ex; } done.Set(); });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Pumps the window messages until the condition holds or ten seconds have passed.
        /// </summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static frmMain Open()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Raises a protected event method of a control, as a click of the user does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public static void Menu(VideoItem item, string text)
        {
            foreach (ToolStripItem menuItem in item.ContextMenuStrip.Items)
                if (menuItem.Text == text)
                    menuItem.PerformClick();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static VideoItemListControl Search(frmMain form, string words)
        {
            VideoItemListControl list = Find<VideoItemListControl>(form, "SearchResultList");
            Find<TextBox>(form, "SearchTextBox").Text = words;
            Find<Button>(form, "SearchButton").PerformClick();
            Until(() => Find<Button>(form, "SearchButton").Enabled);
            return list;
        }
    }
}
