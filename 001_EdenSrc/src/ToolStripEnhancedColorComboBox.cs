using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src
{
    /// <summary>
    /// Tool strip combo listing the known named colours (items are Color, so Text reads
    /// "Color [Black]"). With IsRendered each item shows a swatch of its colour before the name.
    /// EnhancedComboBox_SelectionIndexChanged is raised when the user picks a colour.
    /// </summary>
    public class ToolStripEnhancedColorComboBox : ToolStripComboBox
    {
        private bool isRendered;

        public event EventHandler EnhancedComboBox_SelectionIndexChanged;

        public ToolStripEnhancedColorComboBox()
        {
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255)
                {
                    Items.Add(color);
                }
            }
            ComboBox.DrawItem += ComboBox_DrawItem;
            SelectedIndexChanged += (s, e) => EnhancedComboBox_SelectionIndexChanged?.Invoke(this, e);
        }

        public bool IsRendered
        {
            get { return isRendered; }
            set
            {
                isRendered = value;
                ComboBox.DrawMode = value ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            }
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            var color = (Color)Items[e.Index];
            var swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
            using (var brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Pens.Black, swatch);
            var text = new Rectangle(swatch.Right + 4, e.Bounds.Y, e.Bounds.Width - swatch.Width - 6, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, color.Name, e.Font, text, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }
}
