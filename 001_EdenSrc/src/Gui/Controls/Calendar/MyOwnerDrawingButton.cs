using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Calendar
{
    /// <summary>
    /// Flat button that paints OwnerDrawText itself, centred in the client area with the
    /// button's font and fore colour, so glyph fonts (Webdings arrows) are not clipped or shifted
    /// by the standard button text layout.
    /// </summary>
    public class MyOwnerDrawingButton : Button
    {
        private string ownerDrawText = "";

        public MyOwnerDrawingButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TabStop = false;
        }

        public string OwnerDrawText
        {
            get { return ownerDrawText; }
            set
            {
                ownerDrawText = value ?? "";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            TextRenderer.DrawText(pevent.Graphics, ownerDrawText, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
