/*
 * Wraps a WinForms TextBox as a dialog control: Prepare fills it from DefaultValue and Result
 * reads back its text.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs {

    public class DialogTextBox : DialogControl {

        public TextBox TextBox => Control as TextBox;

        public override object Result => TextBox.Text;

        public DialogTextBox() : base(new TextBox())
        {}

        public override void Prepare(bool useDefaultPosition, ref int top) {
            base.Prepare(useDefaultPosition, ref top);

            // A null DefaultValue gives an empty box; any other value is shown through its
            // ToString.
            TextBox.Text = (DefaultValue??string.Empty).ToString();
        }
    }
}
