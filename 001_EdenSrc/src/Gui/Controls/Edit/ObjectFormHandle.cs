using System;
using System.Windows.Forms;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Finds the program control that holds the keyboard focus (the window handle of GetFocus),
    /// for the checks that keep an edited record from being left.
    /// </summary>
    public static class ObjectFormHandle
    {
        /// <summary>
        /// The control with the focus, or the program control holding the focused window; null
        /// when the focus is outside the program.
        /// </summary>
        public static Control VerifyObject()
        {
            IntPtr handle = NativeMethods.GetFocus();
            if (handle == IntPtr.Zero) return null;
            return Control.FromHandle(handle) ?? Control.FromChildHandle(handle);
        }

        /// <summary>
        /// True when the focus is on a control of the panel's own window; focusedControl is that
        /// control (null when the focus is outside the program).
        /// </summary>
        public static bool VerifyObject(MyControlPanel panel, out Control focusedControl)
        {
            focusedControl = VerifyObject();
            return focusedControl != null && focusedControl.FindForm() == panel.FindForm();
        }
    }
}
