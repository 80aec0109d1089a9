/*
 * Dialog entry around a group box. Its result is the first checked RadioButton among the box's
 * direct child controls, or null.
 */
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogGroupBox : DialogControl
    {
        public GroupBox GroupBox => Control as GroupBox;
        public override object Result => GroupBox.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);

        public DialogGroupBox()
            : base(new GroupBox())
        {
        }
    }
}
