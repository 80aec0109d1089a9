/*
 * Multi-line text entry with word wrap and a vertical scroll bar. It starts from DefaultValue and
 * returns its text.
 */
using QualaTro.Algor.Utils;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogMultiBox : DialogControl
    {
        public TextBox MultiBox => Control as TextBox;
        public override object Result => MultiBox.Text;
        /// <summary>
        /// Keeps 70 pixels below the box in the default layout instead of the base 35.
        /// </summary>
        protected override int Height { get; } = 70;


        public DialogMultiBox()
            : base(new TextBox())
        {
            MultiBox.Multiline = true;
            MultiBox.ScrollBars = ScrollBars.Vertical;
            MultiBox.AcceptsReturn = true;
            MultiBox.WordWrap = true;
            MultiBox.Height = 60;
        }

        public override void Prepare(bool useDefaultPosition, ref int top)
        {
            base.Prepare(useDefaultPosition, ref top);
            if (useDefaultPosition)
                MultiBox.Height = 60;
            MultiBox.Text = (DefaultValue ?? string.Empty).ToString();
        }
    }
}
