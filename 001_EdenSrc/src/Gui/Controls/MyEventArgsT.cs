/*
 * Holds a ControlParams value and whether the triangle is on the left, both set by the
 * constructor.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MyEventArgsT
    {
        public ControlParams cp;
        public bool Isleft = true;
        public MyEventArgsT(bool TriangleIsleft,ControlParams cp)
        {
            this.Isleft = TriangleIsleft;
            this.cp = cp;

        }
    }
}
