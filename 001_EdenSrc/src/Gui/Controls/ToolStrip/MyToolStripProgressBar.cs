/*
 * A toolbar progress bar that adds nothing to the standard ToolStripProgressBar.
 */
using Eden.Src.Utils;
namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolStripProgressBar : System.Windows.Forms.ToolStripProgressBar
    {
        public MyToolStripProgressBar()
        {

        }

    }
}
