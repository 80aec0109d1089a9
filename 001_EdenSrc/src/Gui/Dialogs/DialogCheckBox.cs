/*
 * Dialog entry that shows a check box under its prompt and reports whether it is checked as a
 * boxed bool.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogCheckBox : DialogControl
    {
        public CheckBox CheckBox => Control as CheckBox;

        public override object Result => CheckBox.Checked;

        public DialogCheckBox()
            : base(new CheckBox())
        {
            CheckBox.UseVisualStyleBackColor = false;
        }

        public override void Prepare(bool useDefaultPosition, ref int top)
        {
            base.Prepare(useDefaultPosition, ref top);
            // The base makes every control 380 wide in the default layout, so the check box is cut
            // back to a 25 pixel square here.
            if (useDefaultPosition)
                CheckBox.Size = new Size(25, 25);
            // DefaultValue must be a bool or null. Null leaves the box unchecked, and any other
            // type fails the unboxing cast.
            CheckBox.Checked = (bool)(DefaultValue ?? false);
        }
    }
}
