/*
 * Extends an open-file dialog with an add-on panel shown above it, holding a date-time picker for
 * a later download. The picker starts one hour from now. Each change refreshes a label with the
 * time remaining. After the dialog closes, callers read the chosen path from Filename and the
 * chosen moment from DownloadTime.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls.Controls;

namespace DesktopTube
{
    public class SchedulerOpenFileDialog : OpenFileDialogEx
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private DateTimePicker DownloadDateTime;
        private Label TimeDiffLabel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DownloadDateTime = new System.Windows.Forms.DateTimePicker();
            this.TimeDiffLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgOpen
            // 
            this.dlgOpen.CheckFileExists = false;
            this.dlgOpen.DefaultExt = "flv";
            this.dlgOpen.Filter = "FLV Video (*.flv)|*.flv";
            this.dlgOpen.Title = "Download the video later...";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.TimeDiffLabel);
            this.groupBox1.Controls.Add(this.DownloadDateTime);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Download Time";
            // 
            // DownloadDateTime
            // 
            this.DownloadDateTime.CustomFormat = "MM\'/\'dd\'/\'yyyy hh\':\'mm tt";
            this.DownloadDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DownloadDateTime.Location = new System.Drawing.Point(65, 19);
            this.DownloadDateTime.Name = "DownloadDateTime";
            this.DownloadDateTime.Size = new System.Drawing.Size(139, 20);
            this.DownloadDateTime.TabIndex = 0;
            this.DownloadDateTime.ValueChanged += new System.EventHandler(this.DownloadDateTime_ValueChanged);
            // 
            // TimeDiffLabel
            // 
            this.TimeDiffLabel.AutoSize = true;
            this.TimeDiffLabel.Location = new System.Drawing.Point(228, 21);
            this.TimeDiffLabel.Name = "TimeDiffLabel";
            this.TimeDiffLabel.Size = new System.Drawing.Size(61, 13);
            this.TimeDiffLabel.TabIndex = 1;
            this.TimeDiffLabel.Text = "(From Now)";
            // 
            // SchedulerOpenFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "SchedulerOpenFileDialog";
            this.Size = new System.Drawing.Size(482, 56);
            this.StartLocation = CustomControls.Controls.AddonWindowLocation.UP;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion Designer generated code

        public SchedulerOpenFileDialog()
        {
            InitializeComponent();
            // The new value differs from the picker's default, so ValueChanged fires here and the
            // label shows the span immediately.
            DownloadDateTime.Value = DateTime.Now + TimeSpan.FromHours(1);
        }

        public string Filename
        {
            get
            {
                return this.dlgOpen.FileName;
            }
        }

        public DateTime DownloadTime
        {
            get
            {
                return DownloadDateTime.Value;
            }
        }

        private void DownloadDateTime_ValueChanged(object sender, EventArgs e)
        {
            TimeSpan diff = DownloadDateTime.Value - DateTime.Now;
            // diff keeps fractional seconds, for example "00:59:59.9990000". A picked time in the
            // past gives a negative span with a leading minus.
            TimeDiffLabel.Text = "( " + diff.ToString() + " from Now)";
        }
    }
}
