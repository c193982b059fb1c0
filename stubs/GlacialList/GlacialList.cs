// Stand-in for the GlacialList control (GlacialComponents.Controls): a small owner-drawn list with
// a header, text cells and embedded controls, offering only the members the project uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    /// <summary>
    /// Rows come from GLItemCollection.Add, which builds a GLItem with one GLSubItem per column (at
    /// least one, even with no columns) and fills the first cell. Setting a cell's Text repaints
    /// the list. Setting its Control goes through ReplaceEmbedded, which moves the MouseDown
    /// handler and child membership from the old control to the new one, then calls LayoutEmbedded
    /// to fit each embedded control into its cell, inset 2 pixels. CellBounds adds up the widths of
    /// the columns left of a cell and steps rows by ItemHeight below the header. Painting, layout
    /// and SelectAt share that grid; SelectAt turns a y position into a row for clicks on the list
    /// and on embedded controls alike.
    /// </summary>
    public enum GLActivatedEmbeddedTypes { None, TextBox, ComboBox, DateTimePicker, UserType }
    public enum GLControlStyles { Normal, XP, SuperFlat }
    public enum GLGridLines { gridNone, gridHorizontal, gridVertical, gridBoth }
    public enum GLGridLineStyles { gridNone, gridSolid, gridDashed }
    public enum GLGridTypes { gridNormal, gridOnExists }
    public enum SortTypes { None, InsertionSort, MergeSort, QuickSort }

    /// <summary>
    /// A column of the list: its header text and width.
    /// </summary>
    public class GLColumn
    {
        public GLActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }
        public bool CheckBoxes { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string Name { get; set; } = "";
        public bool NumericSort { get; set; }
        public string Text { get; set; } = "";
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public int Width { get; set; } = 100;
    }

    /// <summary>
    /// One cell of a row: a text, or a control placed into the cell.
    /// </summary>
    public class GLSubItem
    {
        private readonly GLItem m_Item;
        private string m_Text = "";
        private Control m_Control;

        internal GLSubItem(GLItem item)
        {
            this.m_Item = item;
        }

        public string Text
        {
            get { return this.m_Text; }
            set
            {
                this.m_Text = value ?? "";
                this.m_Item.List.Invalidate();
            }
        }

        public Control Control
        {
            get { return this.m_Control; }
            set
            {
                Control old = this.m_Control;
                this.m_Control = value;
                this.m_Item.List.ReplaceEmbedded(old, value);
            }
        }
    }

    /// <summary>
    /// A row of the list, with one sub item per column.
    /// </summary>
    public class GLItem
    {
        internal readonly GlacialList List;

        internal GLItem(GlacialList list, int columns)
        {
            this.List = list;
            this.SubItems = new List<GLSubItem>();
            for (int i = 0; i < Math.Max(columns, 1); i++)
            {
                this.SubItems.Add(new GLSubItem(this));
            }
        }

        public object Tag { get; set; }

        public List<GLSubItem> SubItems { get; private set; }
    }

    /// <summary>
    /// The rows of the list. Enumeration runs over a copy, so rows may be removed meanwhile.
    /// </summary>
    public class GLItemCollection : IEnumerable
    {
        private readonly GlacialList m_List;
        internal readonly List<GLItem> Rows = new List<GLItem>();

        internal GLItemCollection(GlacialList list)
        {
            this.m_List = list;
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public GLItem this[int index]
        {
            get { return this.Rows[index]; }
        }

        public GLItem Add(string text)
        {
            GLItem item = new GLItem(this.m_List, this.m_List.Columns.Count);
            this.Rows.Add(item);
            item.SubItems[0].Text = text;
            return item;
        }

        public void Remove(GLItem item)
        {
            if (item == null || !this.Rows.Remove(item))
            {
                return;
            }
            foreach (GLSubItem sub in item.SubItems)
            {
                this.m_List.ReplaceEmbedded(sub.Control, null);
            }
            if (this.m_List.SelectedItem == item)
            {
                this.m_List.SelectedItem = null;
            }
            this.m_List.LayoutEmbedded();
        }

        public IEnumerator GetEnumerator()
        {
            return new List<GLItem>(this.Rows).GetEnumerator();
        }
    }

    /// <summary>
    /// A list with a column header and rows of cells; a click selects one row.
    /// </summary>
    public class GlacialList : Control
    {
        internal GLItem SelectedItem;

        public GlacialList()
        {
            this.Columns = new List<GLColumn>();
            this.Items = new GLItemCollection(this);
            this.SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.TabStop = true;
        }

        public List<GLColumn> Columns { get; private set; }
        public GLItemCollection Items { get; private set; }

        /// <summary>
        /// The selected rows (at most one), as GLItem objects.
        /// </summary>
        public ArrayList SelectedItems
        {
            get { return this.SelectedItem == null ? new ArrayList() : new ArrayList { this.SelectedItem }; }
        }

        public Color AlternateBackground { get; set; } = Color.LightBlue;
        public bool AlternatingColors { get; set; }
        public Color GridColor { get; set; } = Color.LightGray;
        public GLGridLines GridLines { get; set; } = GLGridLines.gridBoth;
        public int HeaderHeight { get; set; } = 22;
        public bool HeaderVisible { get; set; } = true;
        public int ItemHeight { get; set; } = 22;
        public bool Selectable { get; set; } = true;
        public Color SelectedTextColor { get; set; } = Color.White;
        public Color SelectionColor { get; set; } = Color.DarkBlue;
        public bool ShowBorder { get; set; } = true;

        /// <summary>
        /// AllowColumnResize is only stored in this stub and no column edge can be dragged, whereas
        /// GlacialList lets the user resize columns from the header when it is set.
        /// </summary>
        public bool AllowColumnResize { get; set; }
        /// <summary>
        /// AllowMultiselect is only stored here: SelectAt always keeps a single row, whereas
        /// GlacialList lets several rows be selected at once when it is set.
        /// </summary>
        public bool AllowMultiselect { get; set; }
        public bool AutoHeight { get; set; }
        public bool BackgroundStretchToFit { get; set; }
        public GLControlStyles ControlStyle { get; set; }
        public bool FullRowSelect { get; set; }
        public GLGridLineStyles GridLineStyle { get; set; }
        public GLGridTypes GridTypes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool HotColumnTracking { get; set; }
        public bool HotItemTracking { get; set; }
        public Color HotTrackingColor { get; set; }
        public bool HoverEvents { get; set; }
        public int HoverTime { get; set; }
        public ImageList ImageList { get; set; }
        public bool ItemWordWrap { get; set; }
        public bool ShowFocusRect { get; set; }
        public SortTypes SortType { get; set; }
        public Color SuperFlatHeaderColor { get; set; }

        private int Top0
        {
            get { return this.HeaderVisible ? this.HeaderHeight : 0; }
        }

        /// <summary>
        /// The bounds of a cell; row -1 is the header.
        /// </summary>
        private Rectangle CellBounds(int row, int column)
        {
            int x = 0;
            for (int c = 0; c < column; c++)
            {
                x += this.Columns[c].Width;
            }
            return row < 0 ? new Rectangle(x, 0, this.Columns[column].Width, this.HeaderHeight)
                : new Rectangle(x, this.Top0 + row * this.ItemHeight, this.Columns[column].Width, this.ItemHeight);
        }

        internal void ReplaceEmbedded(Control old, Control value)
        {
            if (old != null)
            {
                old.MouseDown -= this.Embedded_MouseDown;
                this.Controls.Remove(old);
            }
            if (value != null)
            {
                value.MouseDown += this.Embedded_MouseDown;
                this.Controls.Add(value);
            }
            this.LayoutEmbedded();
        }

        internal void LayoutEmbedded()
        {
            for (int row = 0; row < this.Items.Rows.Count; row++)
            {
                List<GLSubItem> subs = this.Items.Rows[row].SubItems;
                for (int c = 0; c < subs.Count && c < this.Columns.Count; c++)
                {
                    if (subs[c].Control != null)
                    {
                        Rectangle cell = this.CellBounds(row, c);
                        cell.Inflate(-2, -2);
                        subs[c].Control.Bounds = cell;
                    }
                }
            }
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.LayoutEmbedded();
        }

        private void SelectAt(int y)
        {
            int row = y < this.Top0 ? -1 : (y - this.Top0) / this.ItemHeight;
            this.SelectedItem = this.Selectable && row >= 0 && row < this.Items.Count ? this.Items[row] : null;
            this.Focus();
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.SelectAt(e.Y);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A click on an embedded control selects its row; its context menu request reaches the
        /// list as its parent.
        /// </summary>
        private void Embedded_MouseDown(object sender, MouseEventArgs e)
        {
            this.SelectAt(((Control)sender).Top + e.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            for (int c = 0; this.HeaderVisible && c < this.Columns.Count; c++)
            {
                Rectangle head = this.CellBounds(-1, c);
                g.FillRectangle(SystemBrushes.Control, head);
                ControlPaint.DrawBorder3D(g, head, Border3DStyle.Etched);
                this.DrawText(g, this.Columns[c].Text, head, SystemColors.ControlText);
            }
            bool vertical = this.GridLines == GLGridLines.gridBoth || this.GridLines == GLGridLines.gridVertical;
            bool horizontal = this.GridLines == GLGridLines.gridBoth || this.GridLines == GLGridLines.gridHorizontal;
            for (int row = 0; row < this.Items.Count; row++)
            {
                GLItem item = this.Items[row];
                bool selected = item == this.SelectedItem;
                Color back = selected ? this.SelectionColor
                    : this.AlternatingColors && row % 2 == 1 ? this.AlternateBackground : this.BackColor;
                using (Brush brush = new SolidBrush(back))
                using (Pen grid = new Pen(this.GridColor))
                {
                    for (int c = 0; c < this.Columns.Count && c < item.SubItems.Count; c++)
                    {
                        Rectangle cell = this.CellBounds(row, c);
                        g.FillRectangle(brush, cell);
                        if (item.SubItems[c].Control == null)
                        {
                            this.DrawText(g, item.SubItems[c].Text, cell, selected ? this.SelectedTextColor : this.ForeColor);
                        }
                        if (vertical)
                        {
                            g.DrawLine(grid, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
                        }
                        if (horizontal)
                        {
                            g.DrawLine(grid, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                        }
                    }
                }
            }
            if (this.ShowBorder)
            {
                ControlPaint.DrawBorder(g, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
            base.OnPaint(e);
        }

        private void DrawText(Graphics g, string text, Rectangle cell, Color color)
        {
            cell.Inflate(-3, 0);
            TextRenderer.DrawText(g, text, this.Font, cell, color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }
}
