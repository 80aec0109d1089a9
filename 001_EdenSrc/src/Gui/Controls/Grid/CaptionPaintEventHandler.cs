/*
 * Same shape as PaintEventHandler: a sender and PaintEventArgs.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid {
    public delegate void CaptionPaintEventHandler(object sender,
                                                  PaintEventArgs arg);
}
