/*
 * Numeric text entries. A KeyPress filter limits typed input to digits, one leading minus and, for
 * decimals, one point, but the result stays the raw text. The abstract base creates the text box
 * and hooks the filter that the subclass supplies. The two subclasses differ only in that filter.
 */
using QualaTro.Algor.Utils;
using System.Windows.Forms;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogCurrencyInteger : DialogCurrency
    {
        protected override void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A minus gets through only when the text has none yet and the caret is at position 0.
            // So "12" with the caret at the start becomes "-12".
            if (e.KeyChar == '-')
            {
                if (TextBox.Text.IndexOf('-') > -1 || TextBox.SelectionStart > 0)
                {
                    e.Handled = true;
                }
                return;
            }
            // Control characters such as Backspace pass through, so the editing keys keep working.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }

    public class DialogCurrencyDecimal : DialogCurrency
    {
        protected override void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A comma is turned into a point before the checks, so either key enters "." and the
            // point rules below apply to it.
            if (e.KeyChar == ',')
            {
                e.KeyChar = '.';
            }
            if (e.KeyChar == '-')
            {
                if (TextBox.Text.IndexOf('-') > -1 || TextBox.SelectionStart > 0)
                { 
                    e.Handled = true;
                }
                return;
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // Only one point is allowed: typing "." into "3.5" is refused.
            if (e.KeyChar == '.' && TextBox.Text.IndexOf('.') > -1) {
                e.Handled = true;
            }
        }
    }

    public abstract class DialogCurrency : DialogControl
    {
        protected abstract void TextBox_KeyPress(object sender, KeyPressEventArgs e);

        public TextBox TextBox => Control as TextBox;
        /// <summary>
        /// Returns the text as typed, not a parsed number. It can be empty or just "-".
        /// </summary>
        public override object Result => TextBox.Text;

        public DialogCurrency()
            : base(new TextBox())
        {
            // The handler bound here is the subclass override, because the method is abstract.
            TextBox.KeyPress += TextBox_KeyPress;
        }

        public override void Prepare(bool useDefaultPosition, ref int top)
        {
            base.Prepare(useDefaultPosition, ref top);
            // The default layout narrows the box from the base's 380 to 130.
            if (useDefaultPosition)
                TextBox.Size = new System.Drawing.Size(130, 25);
            TextBox.Text = (DefaultValue ?? string.Empty).ToString();
        }
    }
}
