/*
 * A ToolTip that is set to the plain rectangular style instead of a balloon when created.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MyToolTip : ToolTip
    {
        public MyToolTip()
        {
            IsBalloon = false;
        }
        private void MyToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
        }
    }
}
