using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DesktopTube
{
    /// <summary>
    /// 可用來做音量桿或進度桿
    /// </summary>
    public partial class SkinnedSliderBar : System.Windows.Forms.Control
    {
        public event MouseEventHandler OnClick;

        public SkinnedSliderBar()
        {
            InitializeComponent();
        }

        private int intLen = 100;

        private int intValue2 = 1;

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            // A transparent fill paints nothing, so whatever lies behind the control shows
            // through.
            g.FillRectangle(Brushes.Transparent, 0, 0, this.Width, this.Height);
            try
            {

                g.DrawImage(imgB, new Rectangle(0, 0, this.Width, this.Height), 0, 0, imgB.Width, imgB.Height, GraphicsUnit.Pixel);
                // The filled width is Length * (Value - Minimum) / (Maximum - Minimum), e.g.
                // 100 * 30 / 60 = 50 px. Maximum and Minimum start at 0, which yields an infinite
                // width, and the exception that follows is swallowed by the catch.
                float fLen = Convert.ToSingle(intLen) * Convert.ToSingle(intValue - intMin) / Convert.ToSingle(intMax - intMin);
                // The foreground is drawn as tall as the control, as the background is.
                g.DrawImage(imgF, new Rectangle(0, 0, Convert.ToInt32(fLen), this.Height), 0, 0, Convert.ToInt32(fLen), imgF.Height, GraphicsUnit.Pixel);

                // The tip image is drawn at the position computed from Value2 and Maximum2.
                if (intValue2 > 0)
                {
                    fLen = Convert.ToSingle(intLen) * Convert.ToSingle(intValue2) / Convert.ToSingle(intMax2);
                    Rectangle r = new Rectangle(Convert.ToInt32(fLen), (this.Height - imgT.Height) / 2, imgT.Width, imgT.Height);
                    g.DrawImage(imgT, r, 0, 0, imgT.Width, imgT.Height, GraphicsUnit.Pixel);
                }
            }
            catch { }
            base.OnPaint(pe);
        }


        //====== Properties

        private Image imgB;
        /// <summary>背景圖示</summary>
        public Image ImageBackground
        {
            get { return imgB; }
            set { imgB = value; }
        }
        private Image imgF;
        /// <summary>表面圖示</summary>
        public Image ImageForeground
        {
            get { return imgF; }
            set { imgF = value; }
        }
        private Image imgT;
        public Image ImageTip
        {
            get { return imgT; }
            set { imgT = value; }
        }

        /// <summary>可用的長度</summary>
        public int Length
        {
            get { return intLen; }
            set
            {
                intLen = value;
                this.Refresh();
            }
        }
        private int intMax;
        /// <summary>最大值</summary>
        public int Maximum
        {
            get { return intMax; }
            set
            {
                intMax = value;
                this.Invalidate();
            }
        }
        private int intMax2;
        /// <summary>第二桿最大值</summary>
        public int Maximum2
        {
            get { return intMax2; }
            set
            {
                intMax2 = value;
                this.Invalidate();
            }
        }

        private int intMin;
        /// <summary>最小值</summary>
        public int Minimum
        {
            get { return intMin; }
            set
            {
                intMin = value;
                this.Invalidate();
            }
        }
        private int intValue;
        /// <summary>目前值</summary>
        public int Value
        {
            get { return intValue; }
            set
            {
                intValue = value;
                // Setting Value redraws immediately; the Maximum, Maximum2, Minimum and Value2
                // setters ask for a redraw.
                this.Refresh();
            }
        }
        public int Value2
        {
            get { return intValue2; }
            set
            {
                intValue2 = value;
                this.Invalidate();
            }
        }

        private void SkinnedSliderBar_MouseClick(object sender, MouseEventArgs e)
        {
            // This raises the control's own OnClick event, which shadows the inherited OnClick
            // method.
            if (OnClick != null)
                OnClick(sender, e);
        }
  

    }
}
