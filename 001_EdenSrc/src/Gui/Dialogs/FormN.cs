/*
 * A Form that swallows window message 0xA3 by answering zero, while every other message gets
 * default handling.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
  public class FormN : Form
  {
    protected override void WndProc(ref Message m)
    {
      if (m.Msg == 0xA3)
      { m.Result = System.IntPtr.Zero; return; }
      base.WndProc(ref m);
    }
  }
}
