namespace DesktopTube
{
    partial class VideoItem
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumber = new System.Windows.Forms.Label();
            this.picThumbnail = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtRename = new System.Windows.Forms.TextBox();
            this.mnuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPlay = new System.Windows.Forms.ToolStripMenuItem("Play", null, new System.EventHandler(this.mnuItem_Click));
            this.mnuAddToPlaylist = new System.Windows.Forms.ToolStripMenuItem("Add to playlist", null, new System.EventHandler(this.mnuItem_Click));
            this.mnuDownloadNow = new System.Windows.Forms.ToolStripMenuItem("Download now", null, new System.EventHandler(this.mnuItem_Click));
            this.mnuDownloadLater = new System.Windows.Forms.ToolStripMenuItem("Download later", null, new System.EventHandler(this.mnuItem_Click));
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem("Rename", null, new System.EventHandler(this.mnuRename_Click));
            this.mnuRemove = new System.Windows.Forms.ToolStripMenuItem("Remove", null, new System.EventHandler(this.mnuItem_Click));
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).BeginInit();
            this.mnuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblNumber.Location = new System.Drawing.Point(0, 0);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(24, 68);
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picThumbnail
            // 
            this.picThumbnail.Location = new System.Drawing.Point(26, 4);
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.Size = new System.Drawing.Size(80, 60);
            this.picThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picThumbnail.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(112, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(214, 32);
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(112, 42);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(80, 16);
            // 
            // txtRename
            // 
            this.txtRename.Name = "txtRename";
            this.txtRename.Visible = false;
            this.txtRename.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtRename_PreviewKeyDown);
            this.txtRename.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRename_KeyUp);
            this.txtRename.Leave += new System.EventHandler(this.txtRename_Leave);
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlay,
            this.mnuAddToPlaylist,
            this.mnuDownloadNow,
            this.mnuDownloadLater,
            this.mnuRename,
            this.mnuRemove});
            this.mnuItem.Name = "mnuItem";
            // 
            // VideoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.mnuItem;
            this.Controls.Add(this.txtRename);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.picThumbnail);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLength);
            this.Name = "VideoItem";
            this.Size = new System.Drawing.Size(332, 70);
            this.Click += new System.EventHandler(this.VideoItem_Click);
            this.DoubleClick += new System.EventHandler(this.VideoItem_DoubleClick);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.VideoItem_MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.picThumbnail)).EndInit();
            this.mnuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.PictureBox picThumbnail;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.TextBox txtRename;
        private System.Windows.Forms.ContextMenuStrip mnuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuPlay;
        private System.Windows.Forms.ToolStripMenuItem mnuAddToPlaylist;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadNow;
        private System.Windows.Forms.ToolStripMenuItem mnuDownloadLater;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
    }
}
