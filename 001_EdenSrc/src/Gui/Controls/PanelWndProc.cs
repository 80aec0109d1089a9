using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Window procedure put on the scrolling area of the OCA10A panel (MyControlPanelOCA10). What it
    /// does with the area's messages is shown nowhere: it passes every message on.
    /// </summary>
    public class PanelWndProc : NativeWindow
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }
    }
}
