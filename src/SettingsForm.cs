/*
 * Shows a borderless settings dialog built entirely from image PictureBoxes: three mutually
 * exclusive Low, Medium and High choices, one on/off toggle, and OK, Cancel and close images. The
 * constructor copies the parent frmMain's chosen radio name and toggle flag into static fields,
 * and LoadDataForm then draws the matching checked images. Each box's Tag serves as its checked
 * flag, and mouse enter and leave swap between hover and plain images based on it. Clicks update
 * the Tags and the static fields, but only OK copies those values back to the parent before
 * closing. Dragging the title image with the left button moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopTube
{
    public class SettingsForm : Form
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private PictureBox SettingsFormPanel_Title;
        private PictureBox SettingsFormButtonClose;
        private PictureBox SettingsFormLowRadioBox;
        private PictureBox SettingsFormMediumRadioBox;
        private PictureBox SettingsFormHighRadioBox;
        private PictureBox SettingsFormLoadCheckBox;
        private PictureBox SettingsFormButtonOk;
        private PictureBox SettingsFormButtonCancel;

        /// <summary>
        /// Source of the starting values and the only place the OK handler writes the result to.
        /// </summary>
        frmMain m_ParentForm;
        /// <summary>
        /// Holds the Name of the chosen radio PictureBox, compared against LoadDataForm's case
        /// strings; an empty or unmatched value leaves all three boxes unchecked. It is static, so
        /// every instance and the static property share one value.
        /// </summary>
        static string m_CheckedRadioButton = "";
        /// <summary>
        /// Static as well. The constructor reloads it from the parent, as it does the radio
        /// choice.
        /// </summary>
        static bool m_CheckedCheckButton = false;
        /// <summary>
        /// Mouse position within the title image captured when a drag starts; zero in both means no
        /// drag is in progress.
        /// </summary>
        int dX = 0, dY = 0;

        /// <summary>
        /// InitializeComponent must run first, because LoadDataForm sets images and Tags on the
        /// controls it creates. The parent's values are copied in before LoadDataForm reads them.
        /// </summary>
        public SettingsForm(frmMain Parent)
        {
            InitializeComponent();

            m_ParentForm = Parent;
            m_CheckedRadioButton = m_ParentForm.m_CheckedRadioButton;
            m_CheckedCheckButton = m_ParentForm.m_CheckedCheckButton;

            LoadDataForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every PictureBox starts with its unchecked, non-hover image and a null Tag.
        /// Convert.ToBoolean(null) returns false, so a box that has never been set counts as
        /// unchecked in every handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsForm));
            this.pictureBox1 = new PictureBox();
            this.SettingsFormPanel_Title = new PictureBox();
            this.SettingsFormButtonClose = new PictureBox();
            this.SettingsFormLowRadioBox = new PictureBox();
            this.SettingsFormMediumRadioBox = new PictureBox();
            this.SettingsFormHighRadioBox = new PictureBox();
            this.SettingsFormLoadCheckBox = new PictureBox();
            this.SettingsFormButtonOk = new PictureBox();
            this.SettingsFormButtonCancel = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormPanel_Title)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormButtonClose)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormLowRadioBox)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormMediumRadioBox)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormHighRadioBox)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormLoadCheckBox)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormButtonOk)).BeginInit();
            ((ISupportInitialize)(this.SettingsFormButtonCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(532, 218);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SettingsFormPanel_Title
            // 
            this.SettingsFormPanel_Title.Image = Properties.Resources.SettingsFormPanel_Title;
            this.SettingsFormPanel_Title.Location = new Point(0, -2);
            this.SettingsFormPanel_Title.Name = "SettingsFormPanel_Title";
            this.SettingsFormPanel_Title.Size = new Size(532, 23);
            this.SettingsFormPanel_Title.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormPanel_Title.TabIndex = 1;
            this.SettingsFormPanel_Title.TabStop = false;
            this.SettingsFormPanel_Title.MouseMove += new MouseEventHandler(this.SettingsFormPanel_Title_MouseMove);
            // 
            // SettingsFormButtonClose
            // 
            this.SettingsFormButtonClose.Image = Properties.Resources.Button_Close;
            this.SettingsFormButtonClose.Location = new Point(507, -1);
            this.SettingsFormButtonClose.Name = "SettingsFormButtonClose";
            this.SettingsFormButtonClose.Size = new Size(25, 22);
            this.SettingsFormButtonClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormButtonClose.TabIndex = 2;
            this.SettingsFormButtonClose.TabStop = false;
            this.SettingsFormButtonClose.MouseLeave += new EventHandler(this.SettingsFormButtonClose_MouseLeave);
            this.SettingsFormButtonClose.Click += new EventHandler(this.SettingsFormButtonClose_Click);
            this.SettingsFormButtonClose.MouseEnter += new EventHandler(this.SettingsFormButtonClose_MouseEnter);
            // 
            // SettingsFormLowRadioBox
            // 
            this.SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBox;
            this.SettingsFormLowRadioBox.Location = new Point(57, 107);
            this.SettingsFormLowRadioBox.Name = "SettingsFormLowRadioBox";
            this.SettingsFormLowRadioBox.Size = new Size(19, 19);
            this.SettingsFormLowRadioBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormLowRadioBox.TabIndex = 3;
            this.SettingsFormLowRadioBox.TabStop = false;
            this.SettingsFormLowRadioBox.MouseLeave += new EventHandler(this.SettingsFormLowRadioBox_MouseLeave);
            this.SettingsFormLowRadioBox.Click += new EventHandler(this.SettingsFormLowRadioBox_Click);
            this.SettingsFormLowRadioBox.MouseEnter += new EventHandler(this.SettingsFormLowRadioBox_MouseEnter);
            // 
            // SettingsFormMediumRadioBox
            // 
            this.SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBox;
            this.SettingsFormMediumRadioBox.Location = new Point(57, 147);
            this.SettingsFormMediumRadioBox.Name = "SettingsFormMediumRadioBox";
            this.SettingsFormMediumRadioBox.Size = new Size(19, 19);
            this.SettingsFormMediumRadioBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormMediumRadioBox.TabIndex = 5;
            this.SettingsFormMediumRadioBox.TabStop = false;
            this.SettingsFormMediumRadioBox.MouseLeave += new EventHandler(this.SettingsFormMediumRadioBox_MouseLeave);
            this.SettingsFormMediumRadioBox.Click += new EventHandler(this.SettingsFormMediumRadioBox_Click);
            this.SettingsFormMediumRadioBox.MouseEnter += new EventHandler(this.SettingsFormMediumRadioBox_MouseEnter);
            // 
            // SettingsFormHighRadioBox
            // 
            this.SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBox;
            this.SettingsFormHighRadioBox.Location = new Point(57, 188);
            this.SettingsFormHighRadioBox.Name = "SettingsFormHighRadioBox";
            this.SettingsFormHighRadioBox.Size = new Size(19, 19);
            this.SettingsFormHighRadioBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormHighRadioBox.TabIndex = 6;
            this.SettingsFormHighRadioBox.TabStop = false;
            this.SettingsFormHighRadioBox.MouseLeave += new EventHandler(this.SettingsFormHighRadioBox_MouseLeave);
            this.SettingsFormHighRadioBox.Click += new EventHandler(this.SettingsFormHighRadioBox_Click);
            this.SettingsFormHighRadioBox.MouseEnter += new EventHandler(this.SettingsFormHighRadioBox_MouseEnter);
            // 
            // SettingsFormLoadCheckBox
            // 
            this.SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBox;
            this.SettingsFormLoadCheckBox.Location = new Point(268, 109);
            this.SettingsFormLoadCheckBox.Name = "SettingsFormLoadCheckBox";
            this.SettingsFormLoadCheckBox.Size = new Size(17, 17);
            this.SettingsFormLoadCheckBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormLoadCheckBox.TabIndex = 7;
            this.SettingsFormLoadCheckBox.TabStop = false;
            this.SettingsFormLoadCheckBox.MouseLeave += new EventHandler(this.SettingsFormLoadCheckBox_MouseLeave);
            this.SettingsFormLoadCheckBox.Click += new EventHandler(this.SettingsFormLoadCheckBox_Click);
            this.SettingsFormLoadCheckBox.MouseEnter += new EventHandler(this.SettingsFormLoadCheckBox_MouseEnter);
            // 
            // SettingsFormButtonOk
            // 
            this.SettingsFormButtonOk.Image = Properties.Resources.SettingsForm_ButtonOk;
            this.SettingsFormButtonOk.Location = new Point(333, 204);
            this.SettingsFormButtonOk.Name = "SettingsFormButtonOk";
            this.SettingsFormButtonOk.Size = new Size(79, 28);
            this.SettingsFormButtonOk.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormButtonOk.TabIndex = 8;
            this.SettingsFormButtonOk.TabStop = false;
            this.SettingsFormButtonOk.MouseLeave += new EventHandler(this.SettingsFormButtonOk_MouseLeave);
            this.SettingsFormButtonOk.Click += new EventHandler(this.SettingsFormButtonOk_Click);
            this.SettingsFormButtonOk.MouseEnter += new EventHandler(this.SettingsFormButtonOk_MouseEnter);
            // 
            // SettingsFormButtonCancel
            // 
            this.SettingsFormButtonCancel.Image = Properties.Resources.SettingsForm_ButtonCancel;
            this.SettingsFormButtonCancel.Location = new Point(428, 204);
            this.SettingsFormButtonCancel.Name = "SettingsFormButtonCancel";
            this.SettingsFormButtonCancel.Size = new Size(79, 28);
            this.SettingsFormButtonCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.SettingsFormButtonCancel.TabIndex = 9;
            this.SettingsFormButtonCancel.TabStop = false;
            this.SettingsFormButtonCancel.MouseLeave += new EventHandler(this.SettingsFormButtonCancel_MouseLeave);
            this.SettingsFormButtonCancel.Click += new EventHandler(this.SettingsFormButtonCancel_Click);
            this.SettingsFormButtonCancel.MouseEnter += new EventHandler(this.SettingsFormButtonCancel_MouseEnter);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(532, 237);
            this.Controls.Add(this.SettingsFormButtonCancel);
            this.Controls.Add(this.SettingsFormButtonOk);
            this.Controls.Add(this.SettingsFormLoadCheckBox);
            this.Controls.Add(this.SettingsFormLowRadioBox);
            this.Controls.Add(this.SettingsFormMediumRadioBox);
            this.Controls.Add(this.SettingsFormHighRadioBox);
            this.Controls.Add(this.SettingsFormButtonClose);
            this.Controls.Add(this.SettingsFormPanel_Title);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SettingsForm";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.SettingsFormPanel_Title)).EndInit();
            ((ISupportInitialize)(this.SettingsFormButtonClose)).EndInit();
            ((ISupportInitialize)(this.SettingsFormLowRadioBox)).EndInit();
            ((ISupportInitialize)(this.SettingsFormMediumRadioBox)).EndInit();
            ((ISupportInitialize)(this.SettingsFormHighRadioBox)).EndInit();
            ((ISupportInitialize)(this.SettingsFormLoadCheckBox)).EndInit();
            ((ISupportInitialize)(this.SettingsFormButtonOk)).EndInit();
            ((ISupportInitialize)(this.SettingsFormButtonCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only marks the chosen items as checked and never clears the others, so it relies on the
        /// fresh unchecked state from InitializeComponent. For example,
        /// "SettingsFormMediumRadioBox" gives Medium a Tag of true and the checked image, while Low
        /// and High keep null Tags.
        /// </summary>
        public void LoadDataForm()
        {
            // A case label must be a constant, so true is named here. Together with case false it
            // covers both bool values, so the toggle always gets an explicit Tag and image.
            const bool CHECK = true;

            switch (m_CheckedRadioButton)
            {
                case "SettingsFormLowRadioBox":

                    SettingsFormLowRadioBox.Tag = true;
                    SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBoxChecked;

                    break;
                case "SettingsFormMediumRadioBox":

                    SettingsFormMediumRadioBox.Tag = true;
                    SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBoxChecked;

                    break;
                case "SettingsFormHighRadioBox":

                    SettingsFormHighRadioBox.Tag = true;
                    SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBoxChecked;

                    break;
            }

            switch(m_CheckedCheckButton)
            {
                case false:
                    SettingsFormLoadCheckBox.Tag = false;
                    SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBox;
                    break;
                case CHECK:
                    SettingsFormLoadCheckBox.Tag = true;
                    SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxChecked;
                    break;
            }
        }

        /// <summary>
        /// Reads and writes the same static field the dialog edits. A value set here before a
        /// dialog is built is replaced by the parent's value in the constructor.
        /// </summary>
        public static bool CheckedCheckButtonProperty
        {
            get { return m_CheckedCheckButton; }
            set { m_CheckedCheckButton = value; }
        }

        /// <summary>
        /// A value given here should match a radio box Name exactly, or LoadDataForm will show no
        /// choice.
        /// </summary>
        public static string CheckedRadioButtonProperty
        {
            get { return m_CheckedRadioButton; }
            set { m_CheckedRadioButton = value; }
        }

        #region CheckButton

        /// <summary>
        /// Uses the hover image that matches the current checked state, so hovering never appears
        /// to change the setting.
        /// </summary>
        private void SettingsFormLoadCheckBox_MouseEnter(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLoadCheckBox.Tag) == true)
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxCheckedMouseEnter;
            }
            else
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxMouseEnter;
            }
        }

        /// <summary>
        /// Returns to the plain image for the current state and undoes the hover variant set on
        /// enter or click.
        /// </summary>
        private void SettingsFormLoadCheckBox_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLoadCheckBox.Tag) == true)
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxChecked;
            }
            else
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBox;
            }
        }

        /// <summary>
        /// Flips the Tag and the static flag together. The hover variant is shown because the
        /// pointer is still over the box when it is clicked; leaving it then restores the plain
        /// image.
        /// </summary>
        private void SettingsFormLoadCheckBox_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLoadCheckBox.Tag) == true)
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxMouseEnter;
                SettingsFormLoadCheckBox.Tag = false;

                m_CheckedCheckButton = false;
            }
            else
            {
                SettingsFormLoadCheckBox.Image = Properties.Resources.CheckBoxCheckedMouseEnter;
                SettingsFormLoadCheckBox.Tag = true;

                m_CheckedCheckButton = true;
            }
        }

        #endregion

        #region RadioButtons

        private void SettingsFormLowRadioBox_MouseEnter(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLowRadioBox.Tag) == true)
            {
                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBoxCheckedMouseEnter;
            }
            else
            {
                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBoxMouseEnter;
            }
        }

        private void SettingsFormLowRadioBox_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLowRadioBox.Tag) == true)
            {
                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBoxChecked;
            }
            else
            {
                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBox;
            }
        }

        /// <summary>
        /// Clicking a box that is already checked does nothing, so a choice can only be changed by
        /// picking another box, never cleared. Otherwise this box is checked and the other two are
        /// cleared, which keeps at most one Tag true.
        /// </summary>
        private void SettingsFormLowRadioBox_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormLowRadioBox.Tag) == false)
            {
                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBoxCheckedMouseEnter;
                SettingsFormLowRadioBox.Tag = true;

                // Stores the control Name, which LoadDataForm matches as a string, so renaming the
                // control stops the choice from being restored.
                m_CheckedRadioButton = SettingsFormLowRadioBox.Name;

                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBox;
                SettingsFormMediumRadioBox.Tag = false;

                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBox;
                SettingsFormHighRadioBox.Tag = false;
            }
        }

        private void SettingsFormMediumRadioBox_MouseEnter(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormMediumRadioBox.Tag) == true)
            {
                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBoxCheckedMouseEnter;
            }
            else
            {
                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBoxMouseEnter;
            }
        }

        private void SettingsFormMediumRadioBox_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormMediumRadioBox.Tag) == true)
            {
                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBoxChecked;
            }
            else
            {
                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBox;
            }
        }

        /// <summary>
        /// Same pattern as the Low handler, with Medium checked and Low and High cleared.
        /// </summary>
        private void SettingsFormMediumRadioBox_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormMediumRadioBox.Tag) == false)
            {
                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBoxCheckedMouseEnter;
                SettingsFormMediumRadioBox.Tag = true;

                m_CheckedRadioButton = SettingsFormMediumRadioBox.Name;

                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBox;
                SettingsFormLowRadioBox.Tag = false;

                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBox;
                SettingsFormHighRadioBox.Tag = false;
            }
        }

        private void SettingsFormHighRadioBox_MouseEnter(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormHighRadioBox.Tag) == true)
            {
                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBoxCheckedMouseEnter;
            }
            else
            {
                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBoxMouseEnter;
            }
        }

        private void SettingsFormHighRadioBox_MouseLeave(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormHighRadioBox.Tag) == true)
            {
                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBoxChecked;
            }
            else
            {
                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBox;
            }
        }

        /// <summary>
        /// Same pattern as the Low handler, with High checked and Low and Medium cleared.
        /// </summary>
        private void SettingsFormHighRadioBox_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(SettingsFormHighRadioBox.Tag) == false)
            {
                SettingsFormHighRadioBox.Image = Properties.Resources.HighRadioBoxCheckedMouseEnter;
                SettingsFormHighRadioBox.Tag = true;

                m_CheckedRadioButton = SettingsFormHighRadioBox.Name;

                SettingsFormLowRadioBox.Image = Properties.Resources.LowRadioBox;
                SettingsFormLowRadioBox.Tag = false;

                SettingsFormMediumRadioBox.Image = Properties.Resources.MediumRadioBox;
                SettingsFormMediumRadioBox.Tag = false;
            }
        }
        #endregion

        #region Buttons

        private void SettingsFormButtonOk_MouseEnter(object sender, EventArgs e)
        {
            SettingsFormButtonOk.Image = Properties.Resources.SettingsForm_ButtonOkMouseEnter;
        }

        private void SettingsFormButtonOk_MouseLeave(object sender, EventArgs e)
        {
            SettingsFormButtonOk.Image = Properties.Resources.SettingsForm_ButtonOk;
        }

        /// <summary>
        /// The only path that hands the edited values back to the parent.
        /// </summary>
        private void SettingsFormButtonOk_Click(object sender, EventArgs e)
        {
            m_ParentForm.m_CheckedRadioButton = m_CheckedRadioButton;
            m_ParentForm.m_CheckedCheckButton = m_CheckedCheckButton;

            this.Close();
        }

        private void SettingsFormButtonCancel_MouseEnter(object sender, EventArgs e)
        {
            SettingsFormButtonCancel.Image = Properties.Resources.SettingsForm_ButtonCancelMouseEnter;
        }

        private void SettingsFormButtonCancel_MouseLeave(object sender, EventArgs e)
        {
            SettingsFormButtonCancel.Image = Properties.Resources.SettingsForm_ButtonCancel;
        }

        /// <summary>
        /// Leaves the parent unchanged. The static fields keep any values clicked here until the
        /// next constructor reloads them from the parent.
        /// </summary>
        private void SettingsFormButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SettingsFormButtonClose_MouseEnter(object sender, EventArgs e)
        {
            SettingsFormButtonClose.Image = Properties.Resources.Button_Close_Mouse_;
        }

        private void SettingsFormButtonClose_MouseLeave(object sender, EventArgs e)
        {
            SettingsFormButtonClose.Image = Properties.Resources.Button_Close;
        }

        /// <summary>
        /// Behaves like Cancel: it closes without copying anything to the parent.
        /// </summary>
        private void SettingsFormButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// The first move with the left button held records the grab point. Later moves shift the
        /// form by how far the pointer has drifted from it, because e.X and e.Y are relative to the
        /// title image, which moves with the form. Any move without the left button resets the grab
        /// point to zero. For example, a grab at (100, 10) followed by a move at (105, 12) moves
        /// the form 5 right and 2 down.
        /// </summary>
        private void SettingsFormPanel_Title_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (dX == 0 || dY == 0)
                {
                    dX = e.X;
                    dY = e.Y;
                }

                this.Left += e.X - dX;
                this.Top += e.Y - dY;
            }
            else
            { dX = 0; dY = 0; }
        }
    }
}
