// Stand-in for Syncfusion (brushes, icon painting, the code editor control, and the namespaces Eden's
// files import without using anything from them), written from Eden's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Collections { internal class _ns { } }
namespace Syncfusion.Data.Extensions { internal class _ns { } }
namespace Syncfusion.Diagram.Windows { internal class _ns { } }
namespace Syncfusion.Grouping { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Grid.Grouping { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Drawing { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Edit.Enums { public enum KnownLanguages { Text, HTML, XML, CSharp, SQL } }
namespace Syncfusion.XlsIO.Interfaces { internal class _ns { } }
namespace Syncfusion.GridHelperClasses.Windows { internal class _ns { } }
namespace Syncfusion.Pdf.Grid { internal class _ns { } }
namespace Syncfusion.Pdf.Interactive { internal class _ns { } }

namespace Syncfusion.Drawing
{
    /// <summary>A solid or two-colour gradient fill.</summary>
    public class BrushInfo
    {
        public static BrushInfo Empty { get; } = new BrushInfo();
        public BrushInfo() { IsEmpty = true; GradientColors = new Color[0]; }
        public BrushInfo(Color color) { BackColor = color; GradientColors = new[] { color, color }; }
        public BrushInfo(GradientStyle style, Color from, Color to) { Style = style; BackColor = from; GradientColors = new[] { from, to }; }
        public bool IsEmpty { get; }
        public GradientStyle Style { get; }
        public Color BackColor { get; }
        public Color[] GradientColors { get; }

        /// <summary>Fills a rectangle with this brush.</summary>
        public void Fill(Graphics g, Rectangle r)
        {
            if (IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            using (Brush b = Style == GradientStyle.None ? (Brush)new SolidBrush(BackColor) : new System.Drawing.Drawing2D.LinearGradientBrush(r, GradientColors[0], GradientColors[1], Style == GradientStyle.Vertical ? 90f : 0f)) g.FillRectangle(b, r);
        }
    }
    /// <summary>Paints a bitmap icon with its black pixels in a given colour.</summary>
    public class IconPaint
    {
        public IconPaint(string resourcePrefix, System.Reflection.Assembly assembly) { }
        public void PaintIcon(Graphics g, Rectangle rect, Point offset, Bitmap bmp, Color color)
        {
            if (bmp == null) return;
            using (var ia = new System.Drawing.Imaging.ImageAttributes())
            {
                ia.SetRemapTable(new[] { new System.Drawing.Imaging.ColorMap { OldColor = Color.Black, NewColor = color } });
                g.DrawImage(bmp, new Rectangle(rect.X + offset.X, rect.Y + offset.Y, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Edit
{
    /// <summary>A plain-text code editor (no highlighting): multi-line, monospaced.</summary>
    public class EditControl : RichTextBox
    {
        public EditControl() { Multiline = true; AcceptsTab = true; WordWrap = false; Font = new Font(FontFamily.GenericMonospace, 10f); }
        /// <summary>
        /// SaveOnClose and ContextMenuEnabled are only stored in this stub and change nothing about
        /// the control.
        /// </summary>
        public bool SaveOnClose { get; set; }
        public bool ContextMenuEnabled { get; set; }
        public Syncfusion.Windows.Forms.Edit.Enums.KnownLanguages Language { get; private set; }
        /// <summary>
        /// This stub only records the language and never highlights anything, unlike the Syncfusion
        /// EditControl, which applies that language's syntax colouring.
        /// </summary>
        public void ApplyConfiguration(Syncfusion.Windows.Forms.Edit.Enums.KnownLanguages language) { Language = language; }
    }
}
