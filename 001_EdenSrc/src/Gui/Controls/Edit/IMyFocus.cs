/*
 * Exposes an edit control's parent, its focus state and a settable background colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Edit {
    public interface IMyFocus {
        Control Parent { get; }
        MyTextBox MyTextBox { get; }
        bool Focused { get; }
        Color BackColor { get; set; }
    }
}
