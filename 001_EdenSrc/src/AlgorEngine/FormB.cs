/*
 * A form that stops mouse-button messages from reaching base pre-processing and sets Tag to true
 * when the Close system command arrives.
 */
namespace Eden.Src.AlgorEngine
{
    using Eden.Src.Gui.Controls;
    using System.Windows.Forms;

    public class FormB : Form
    {
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_LBUTTONDBLCLK = 515;
        private const int WM_RBUTTONDBLCLK = 518;
        private const int WM_MBUTTONUP = 520;
        private const int WM_SYSCOMMAND = 274;
        private const int WM_LBUTTONUP = 514;
        private const int WM_RBUTTONDOWN = 516;
        private const int WM_RBUTTONUP = 517;
        private const int WM_MBUTTONDOWN = 519;
        private const int WM_MBUTTONDBLCLK = 521;

        /// <summary>
        /// Returns false for the nine left, right and middle button down, up and double-click
        /// messages, so they count as not handled here. Every other message goes to the base
        /// implementation.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            var preProcess = true;
            switch (msg.Msg)
            {
                case WM_MBUTTONUP:
                case WM_MBUTTONDOWN:
                case WM_MBUTTONDBLCLK:
                case WM_RBUTTONDBLCLK:
                case WM_RBUTTONUP:
                case WM_RBUTTONDOWN:
                case WM_LBUTTONDBLCLK:
                case WM_LBUTTONUP:
                case WM_LBUTTONDOWN:
                    preProcess = false;
                    break;
            }
            return preProcess && base.PreProcessMessage(ref msg);
        }

        protected override void WndProc(ref Message m)
        {
            // Masking wParam with 0xFFF0 drops its low four bits so it can be compared with
            // SC_CLOSE (0xF060). base.WndProc still runs, so the close goes ahead.
            if ((m.Msg == WM_SYSCOMMAND) && ((m.WParam.ToInt32() & 0xfff0) == 0xf060))
            {
                Tag = true;
            }
            base.WndProc(ref m);
        }

    }
}
