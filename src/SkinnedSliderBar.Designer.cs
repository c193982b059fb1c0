namespace DesktopTube
{
    partial class SkinnedSliderBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SkinnedSliderBar_MouseClick);
            this.ResumeLayout(false);
        }
    }
}
