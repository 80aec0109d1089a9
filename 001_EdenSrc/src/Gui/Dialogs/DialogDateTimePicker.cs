/*
 * Dialog entry built on MyCalendarPicker. It starts on DefaultValue, or on today when that is
 * null, and reports the picker's text rather than a DateTime.
 */
using Eden.Src.Gui.Controls.Calendar;
using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogDateTimePicker : DialogControl
    {
        public MyCalendarPicker DateTimePicker => Control as MyCalendarPicker;
        public override object Result => DateTimePicker.Text;

        public DialogDateTimePicker()
            : base(new MyCalendarPicker())
        {
        }

        public override  void Prepare(bool useDefaultPosition, ref int top)
        {
            base.Prepare(useDefaultPosition, ref top);
            if (useDefaultPosition)
                DateTimePicker.Size = new System.Drawing.Size(150, 25);
            // DefaultValue must be a DateTime or null. Any other type fails the unboxing cast.
            DateTimePicker.SetDate((DateTime)(DefaultValue ?? DateTime.Today));
        }
    }
}
