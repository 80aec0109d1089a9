/*
 * Base for each dialog entry: it pairs a prompt label with one WinForms input control and places
 * both. In the default layout they are stacked from a running top offset; otherwise they go at the
 * Location and Size the caller gives. Subclasses pass their control to the constructor and expose
 * Result. Most also override Prepare: they call the base first, then resize the control and load
 * DefaultValue into it.
 */
using QualaTro.Algor.Utils;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public abstract class DialogControl : IDialogControl
    {
        public string Prompt { get; set; }
        public abstract object Result { get; }
        public object DefaultValue { get; set; }
        public string Select { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Label Label { get; } = new Label();
        public Control Control { get; }
        /// <summary>
        /// Vertical space kept below the control in the default layout. DialogMultiBox raises it to
        /// 70.
        /// </summary>
        protected virtual int Height { get; } = 35;

        public DialogControl(Control c)
        {
            Control = c;
        }

        public virtual void Prepare(bool useDefaultPosition, ref int top)
        {
            // Counts the lines of the prompt, with 0 for a null prompt. For example,
            // "Name\nSurname" gives 2.
            var lineCount = Prompt?.Count(c => c == '\n') + 1 ?? 0;
            if (useDefaultPosition)
            {
                Label.Location = new Point(15, top);
                // Example with top 15 and a two-line prompt: the label goes at y 15, the control
                // at y 59, and top leaves at 94 with the default Height of 35.
                top += 10 + 17 * lineCount;
                Control.Location = new Point(15, top);
                top += Height;
            }
            else
            {
                // This branch does not advance top, so the caller's Location decides where both
                // the label and the control go.
                Label.Location = Location;
                Control.Location = new Point(Location.X, Location.Y + 10 + 17 * lineCount);
            }
            Label.Size = new Size(380, 17 * lineCount);
            Label.BackColor = Color.Transparent;

            Label.Text = Prompt;
            // 380 wide in the default layout, where subclasses shrink it afterwards; else the caller's Size.
            Control.Size = useDefaultPosition ? new Size(380, 25) : Size;
        }
    }
}
