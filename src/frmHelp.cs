/*
 * Shows a help page from the application folder in an embedded browser, with a button that closes
 * the window.
 */
using System;
using System.Windows.Forms;

namespace DesktopTube
{
    public partial class frmHelp:Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            webHelp.Url = 
                new Uri("file://" + Application.StartupPath.Replace("\\", "/") + "/data/PlayerInfo.htm");
        }
    }
}
