using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// The scripts' message box (ShowM): button is a MessageBoxButtons code (0 OK, 1 OKCancel,
    /// 2 AbortRetryIgnore, 3 YesNoCancel, 4 YesNo, 5 RetryCancel), icon a Messages icon number
    /// (-1 by kind); the answer is the DialogResult code (1 OK, 2 Cancel, 6 Yes, 7 No, ...).
    /// </summary>
    public static class MessageBoxHelper
    {
        public static int ShowM(string message, string title, int button, int left, int top, int icon)
        {
            Messages.Icon = icon;
            return (int)Messages.ShowMessage(message, title, (MessageBoxButtons)button, left, top);
        }

        /// <summary>Buttons with the given captions; the answer is the index of the one clicked.</summary>
        public static int ShowT(string message, string title, string[] buttonTexts, int left, int top, int icon)
        {
            Messages.Icon = icon;
            return Messages.ShowMessage(message, title, buttonTexts, left, top);
        }

        /// <summary>With tekst behind the Details button.</summary>
        public static int ShowS(string message, string title, int button, string tekst, int left, int top, int icon)
        {
            Messages.Icon = icon;
            return (int)Messages.ShowMessage(message, title, null, (MessageBoxButtons)button, tekst, left, top);
        }
    }
}
