/*
 * Captures the screen area covered by the foreground window into a new Bitmap, which the caller
 * owns and should dispose.
 */
using Eden.Src.Utils;
using System;
using System.Drawing;
using static Eden.Src.Utils.NativeMethods;

namespace Eden.Src.AlgorEngine
{
  public static class ScreenCaptureHelper
  {
    public static Bitmap CaptureActiveWindow()
    {
      IntPtr handle = NativeMethods.GetForegroundWindow();
      RECT rc;
      rc = new RECT();
      GetWindowRect(handle, ref rc);
      // Width and height come from the window's edges: Left 100 and Right 900 give a width of 800.
      Rectangle bounds = new Rectangle(rc.Left, rc.Top, rc.Right - rc.Left, rc.Bottom - rc.Top);

      Bitmap result = new Bitmap(bounds.Width, bounds.Height);
      using (Graphics g = Graphics.FromImage(result))
      {
        g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
      }

      return result;
    }
  }
}
