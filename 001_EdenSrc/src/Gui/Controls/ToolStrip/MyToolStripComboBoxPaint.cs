/*
 * Base class for the toolbar combos; it paints each list row itself from the bound DataTable's
 * default view and applies per-name permission settings. Painting uses gradient brushes that are
 * rebuilt whenever the control's size changes. The selected row is highlighted with a 3D border,
 * and the other rows alternate between two shades. Derived classes fill and bind dataTable, call
 * SetPermissions so the row filter narrows that same view, and supply MyValue.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public abstract class MyToolStripComboBoxPaint : ToolStripComboBox
    {
        /// <summary>
        /// Shared with derived classes: SetPermissions filters its DefaultView, and the drawing
        /// code indexes rows through the bound table's DefaultView, so both use the same filtered
        /// order.
        /// </summary>
        protected DataTable dataTable;
        private SolidBrush brush_font = new SolidBrush(Color.DarkBlue);
        private LinearGradientBrush brush_selectColor;
        private LinearGradientBrush brush_backColor1;
        private LinearGradientBrush brush_backColor2;
        public MyToolStripComboBoxPaint()
        {
            ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            ComboBox.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            ComboBox.SizeChanged += ComboBox_SizeChanged;
        }

        private void ComboBox_SizeChanged(object sender, EventArgs e)
        {
            InitColor();
        }

        /// <summary>
        /// The brushes span the current width and height, so they are recreated on each resize,
        /// with the old ones disposed first. A zero width or height keeps the previous brushes.
        /// </summary>
        private void InitColor()
        {
            if (this.Width> 0 && this.Height> 0)
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                brush_selectColor?.Dispose();
                brush_backColor1?.Dispose();
                brush_backColor2?.Dispose();
                brush_selectColor = new LinearGradientBrush(rect, Color.FromArgb(224, 222, 216), Color.FromArgb(234, 232, 226), LinearGradientMode.Horizontal);
                brush_backColor1 = new LinearGradientBrush(rect, Color.FromArgb(244, 242, 236), Color.FromArgb(254, 252, 246), LinearGradientMode.Horizontal);
                brush_backColor2 = new LinearGradientBrush(rect, Color.FromArgb(234, 232, 226), Color.FromArgb(244, 242, 236), LinearGradientMode.Horizontal);
            }

        }

        public abstract object MyValue { get; }

        /// <summary>
        /// The text drawn is the second column of the view row, not DisplayMember, so a bound query
        /// must put its display column second. Right-to-left text ends 5 pixels from the right
        /// edge: bounds at X 0 with width 120 and a 40-pixel string start it at 75. Otherwise the
        /// text starts 3 pixels in. Index -1 draws nothing.
        /// </summary>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                string text = (ComboBox.DataSource as DataTable).DefaultView[e.Index][1].ToString();
                int stringWidth = (int)e.Graphics.MeasureString(text, e.Font).Width;
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Graphics.FillRectangle(brush_selectColor, e.Bounds);
                    ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                    if(Righttoleft)
                        e.Graphics.DrawString(text, e.Font, brush_font, (float)(e.Bounds.X + e.Bounds.Width - stringWidth - 5), (float)e.Bounds.Y);
                    else
                        e.Graphics.DrawString(text, e.Font, brush_font, (float)(e.Bounds.X +  3), (float)e.Bounds.Y);
                }
                else
                {
                    // Unselected rows alternate shades: even indexes such as 0 and 2 use the first
                    // brush, odd ones the second.
                    if (e.Index % 2 == 0)
                        e.Graphics.FillRectangle(brush_backColor1, e.Bounds);
                    else
                        e.Graphics.FillRectangle(brush_backColor2, e.Bounds);
                    if (Righttoleft)
                        e.Graphics.DrawString(text, e.Font, brush_font, (float)(e.Bounds.X + e.Bounds.Width - stringWidth - 5), (float)e.Bounds.Y);
                    else
                        e.Graphics.DrawString(text, e.Font, brush_font, (float)(e.Bounds.X + 3), (float)e.Bounds.Y);
                }
            }
        }
        public bool Righttoleft { get; set; } = false;
        /// <summary>
        /// Without an entry for this name nothing changes; with one, Enabled, Visible and the
        /// table's row filter all come from it.
        /// </summary>
        public void SetPermissions()
        {
            ControlPermission cp;
            if (DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue(this.Name, out cp))
            {
                this.Enabled = cp.Enabled;
                this.Visible = cp.Visible;
                if (dataTable != null)
                    dataTable.DefaultView.RowFilter = cp.GridSqlWhereClause;
            }
        }
    }
}
