namespace DesktopTube
{
    partial class frmDownloadManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GlacialComponents.Controls.GLColumn glaThumbnail = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glaColTitle = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glaColStatus = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glaColProgress = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glaColDownloadTime = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glaColDestFile = new GlacialComponents.Controls.GLColumn();
            this.DownloadList = new GlacialComponents.Controls.GlacialList();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SchedulerTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DownloadList
            // 
            this.DownloadList.AllowColumnResize = true;
            this.DownloadList.AllowMultiselect = false;
            this.DownloadList.AlternateBackground = System.Drawing.Color.LightBlue;
            this.DownloadList.AlternatingColors = true;
            this.DownloadList.AutoHeight = false;
            this.DownloadList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DownloadList.BackgroundStretchToFit = true;
            glaThumbnail.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.TextBox;
            glaThumbnail.CheckBoxes = false;
            glaThumbnail.ImageIndex = -1;
            glaThumbnail.Name = "Thumbnail";
            glaThumbnail.NumericSort = false;
            glaThumbnail.Text = "Video";
            glaThumbnail.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaThumbnail.Width = 30;
            glaColTitle.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glaColTitle.CheckBoxes = false;
            glaColTitle.ImageIndex = -1;
            glaColTitle.Name = "Title";
            glaColTitle.NumericSort = false;
            glaColTitle.Text = "Title";
            glaColTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaColTitle.Width = 200;
            glaColStatus.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glaColStatus.CheckBoxes = false;
            glaColStatus.ImageIndex = -1;
            glaColStatus.Name = "Status";
            glaColStatus.NumericSort = false;
            glaColStatus.Text = "Status";
            glaColStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaColStatus.Width = 110;
            glaColProgress.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.TextBox;
            glaColProgress.CheckBoxes = false;
            glaColProgress.ImageIndex = -1;
            glaColProgress.Name = "Progress";
            glaColProgress.NumericSort = false;
            glaColProgress.Text = "Progress";
            glaColProgress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaColProgress.Width = 100;
            glaColDownloadTime.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glaColDownloadTime.CheckBoxes = false;
            glaColDownloadTime.ImageIndex = -1;
            glaColDownloadTime.Name = "DownloadTime";
            glaColDownloadTime.NumericSort = false;
            glaColDownloadTime.Text = "Download Time";
            glaColDownloadTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaColDownloadTime.Width = 120;
            glaColDestFile.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glaColDestFile.CheckBoxes = false;
            glaColDestFile.ImageIndex = -1;
            glaColDestFile.Name = "DestFile";
            glaColDestFile.NumericSort = false;
            glaColDestFile.Text = "Dest File";
            glaColDestFile.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glaColDestFile.Width = 150;
            this.DownloadList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            glaThumbnail,
            glaColTitle,
            glaColStatus,
            glaColProgress,
            glaColDownloadTime,
            glaColDestFile});
            this.DownloadList.ContextMenuStrip = this.contextMenuStrip1;
            this.DownloadList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.DownloadList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DownloadList.FullRowSelect = true;
            this.DownloadList.GridColor = System.Drawing.Color.LightGray;
            this.DownloadList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.DownloadList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.DownloadList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.DownloadList.HeaderHeight = 22;
            this.DownloadList.HeaderVisible = true;
            this.DownloadList.HeaderWordWrap = false;
            this.DownloadList.HotColumnTracking = false;
            this.DownloadList.HotItemTracking = false;
            this.DownloadList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.DownloadList.HoverEvents = false;
            this.DownloadList.HoverTime = 1;
            this.DownloadList.ImageList = null;
            this.DownloadList.ItemHeight = 22;
            this.DownloadList.ItemWordWrap = false;
            this.DownloadList.Location = new System.Drawing.Point(0, 0);
            this.DownloadList.Name = "DownloadList";
            this.DownloadList.Selectable = true;
            this.DownloadList.SelectedTextColor = System.Drawing.Color.White;
            this.DownloadList.SelectionColor = System.Drawing.Color.DarkBlue;
            this.DownloadList.ShowBorder = true;
            this.DownloadList.ShowFocusRect = false;
            this.DownloadList.Size = new System.Drawing.Size(743, 312);
            this.DownloadList.SortType = GlacialComponents.Controls.SortTypes.None;
            this.DownloadList.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.DownloadList.TabIndex = 0;
            this.DownloadList.Text = "glacialList1";
            this.DownloadList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DownloadList_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeDownloadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(175, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // removeDownloadToolStripMenuItem
            // 
            this.removeDownloadToolStripMenuItem.Name = "removeDownloadToolStripMenuItem";
            this.removeDownloadToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.removeDownloadToolStripMenuItem.Text = "Remove Download";
            this.removeDownloadToolStripMenuItem.Click += new System.EventHandler(this.removeDownloadToolStripMenuItem_Click);
            // 
            // SchedulerTimer
            // 
            this.SchedulerTimer.Interval = 1000;
            this.SchedulerTimer.Tick += new System.EventHandler(this.SchedulerTimer_Tick);
            // 
            // frmDownloadManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 312);
            this.Controls.Add(this.DownloadList);
            this.Name = "frmDownloadManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadManager_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GlacialComponents.Controls.GlacialList DownloadList;
        private System.Windows.Forms.Timer SchedulerTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeDownloadToolStripMenuItem;

    }
}
