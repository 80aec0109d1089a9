/*
 * Fills a tool strip combo with the installed font families and re-raises its selection change as
 * its own event. When IsRendered switches the combo to owner draw, each item name is drawn in its
 * own family, with a fallback to the combo's font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src
{
    /// <summary>
    /// Tool strip combo listing the installed font families (items are FontFamily, so Text reads
    /// "[FontFamily: Name=Arial]"). With IsRendered each name is drawn in its own font.
    /// EnhancedFontComboBox_SelectionIndexChanged is raised when the user picks a family.
    /// </summary>
    public class ToolStripEnhancedFontComboBox : ToolStripComboBox
    {
        private bool isRendered;

        public event EventHandler EnhancedFontComboBox_SelectionIndexChanged;

        public ToolStripEnhancedFontComboBox()
        {
            // Families are read once, at construction.
            foreach (FontFamily family in FontFamily.Families)
            {
                Items.Add(family);
            }
            ComboBox.DrawItem += ComboBox_DrawItem;
            SelectedIndexChanged += (s, e) => EnhancedFontComboBox_SelectionIndexChanged?.Invoke(this, e);
        }

        public bool IsRendered
        {
            get { return isRendered; }
            set
            {
                isRendered = value;
                // Only OwnerDrawFixed makes the combo raise DrawItem; Normal lets it draw item
                // text itself.
                ComboBox.DrawMode = value ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
            }
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // With index -1 there is no item to draw, so only the background is painted.
            if (e.Index < 0) return;
            var family = (FontFamily)Items[e.Index];
            // Some families lack Regular, so Bold and then Italic are tried instead.
            FontStyle style = family.IsStyleAvailable(FontStyle.Regular) ? FontStyle.Regular
                : family.IsStyleAvailable(FontStyle.Bold) ? FontStyle.Bold : FontStyle.Italic;
            try
            {
                // The size comes from the tool strip item's Font, and the font is disposed right
                // after drawing.
                using (var font = new Font(family, Font.Size, style))
                {
                    TextRenderer.DrawText(e.Graphics, family.Name, font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
            }
            catch (ArgumentException)
            {
                // Used when the family cannot build a font in the chosen style.
                TextRenderer.DrawText(e.Graphics, family.Name, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }
    }
}
