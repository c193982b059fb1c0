// Stand-in for OpenFileDialogEx of the CustomControls library: a file choice shown in a modal
// dialog together with an add-on user control (the derived class) on the side StartLocation names.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CustomControls.Controls
{
    /// <summary>
    /// Where the add-on control is placed around the file choice.
    /// </summary>
    public enum AddonWindowLocation { None, Right, Bottom, UP }

    /// <summary>
    /// Derive from this control and put the add-on controls on it; ShowDialog shows it beside a
    /// file name box with a Browse button that opens dlgOpen.
    /// </summary>
    public class OpenFileDialogEx : UserControl
    {
        /// <summary>
        /// The file dialog behind Browse; on OK its FileName holds the chosen file.
        /// </summary>
        protected OpenFileDialog dlgOpen;

        public OpenFileDialogEx()
        {
            this.dlgOpen = new OpenFileDialog();
            this.StartLocation = AddonWindowLocation.Right;
        }

        public AddonWindowLocation StartLocation { get; set; }

        /// <summary>
        /// Shows the dialog. OK is answered only when a file name was chosen or typed.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            const int FileWidth = 420, FileHeight = 72;
            using (Form form = new Form())
            {
                Panel filePanel = new Panel();
                filePanel.Size = new Size(FileWidth, FileHeight);
                Label label = new Label();
                label.Text = "File name:";
                label.AutoSize = true;
                label.Location = new Point(8, 12);
                TextBox fileBox = new TextBox();
                fileBox.Text = this.dlgOpen.FileName;
                fileBox.Bounds = new Rectangle(72, 9, FileWidth - 72 - 92, 20);
                fileBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                Button browse = this.MakeButton("Browse...", FileWidth - 86, 8, AnchorStyles.Top | AnchorStyles.Right);
                Button ok = this.MakeButton("OK", FileWidth - 172, FileHeight - 32, AnchorStyles.Bottom | AnchorStyles.Right);
                Button cancel = this.MakeButton("Cancel", FileWidth - 86, FileHeight - 32, AnchorStyles.Bottom | AnchorStyles.Right);
                ok.DialogResult = DialogResult.OK;
                cancel.DialogResult = DialogResult.Cancel;
                ok.Enabled = fileBox.Text.Trim().Length > 0;
                fileBox.TextChanged += delegate { ok.Enabled = fileBox.Text.Trim().Length > 0; };
                browse.Click += delegate
                {
                    this.dlgOpen.FileName = fileBox.Text.Trim();
                    if (this.dlgOpen.ShowDialog(form) == DialogResult.OK)
                    {
                        fileBox.Text = this.dlgOpen.FileName;
                    }
                };
                filePanel.Controls.AddRange(new Control[] { label, fileBox, browse, ok, cancel });

                form.Text = string.IsNullOrEmpty(this.dlgOpen.Title) ? "Open" : this.dlgOpen.Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (this.StartLocation == AddonWindowLocation.Right)
                {
                    form.ClientSize = new Size(FileWidth + this.Width, Math.Max(FileHeight, this.Height));
                    this.Dock = DockStyle.Right;
                }
                else if (this.StartLocation != AddonWindowLocation.None)
                {
                    form.ClientSize = new Size(Math.Max(FileWidth, this.Width), FileHeight + this.Height);
                    this.Dock = this.StartLocation == AddonWindowLocation.UP ? DockStyle.Top : DockStyle.Bottom;
                }
                else
                {
                    form.ClientSize = filePanel.Size;
                }
                // The fill panel is added first, so it is docked last and takes what the add-on leaves.
                filePanel.Dock = DockStyle.Fill;
                form.Controls.Add(filePanel);
                if (this.StartLocation != AddonWindowLocation.None)
                {
                    form.Controls.Add(this);
                }
                try
                {
                    DialogResult result = form.ShowDialog(owner);
                    if (result != DialogResult.OK || fileBox.Text.Trim().Length == 0)
                    {
                        return DialogResult.Cancel;
                    }
                    string name = fileBox.Text.Trim();
                    if (this.dlgOpen.AddExtension && Path.GetExtension(name).Length == 0 && !string.IsNullOrEmpty(this.dlgOpen.DefaultExt))
                    {
                        name += "." + this.dlgOpen.DefaultExt;
                    }
                    this.dlgOpen.FileName = name;
                    return DialogResult.OK;
                }
                finally
                {
                    // The add-on outlives the form, so the caller can still read its controls.
                    form.Controls.Remove(this);
                }
            }
        }

        private Button MakeButton(string text, int x, int y, AnchorStyles anchor)
        {
            Button button = new Button();
            button.Text = text;
            button.Bounds = new Rectangle(x, y, 80, 24);
            button.Anchor = anchor;
            return button;
        }
    }
}
