using System;
using System.Globalization;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Edit
{
    /// <summary>
    /// Numeric editor of a Currency field: takes digits, one minus sign in front and one decimal
    /// separator ('.' or ','), at most Prec digits before and Scale digits after the separator.
    /// The text uses '.' as separator; Value gives a decimal, or DBNull when empty.
    /// </summary>
    public class MyNCTextBox : TextBox, IMyFocus
    {
        public short Prec { get; set; } = 12;
        public short Scale { get; set; } = 2;

        public MyNCTextBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public MyTextBox MyTextBox
        {
            get { return Parent as MyTextBox; }
        }

        public object Value
        {
            get
            {
                decimal value;
                if (Decimal.TryParse(Text.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    return value;
                return DBNull.Value;
            }
            set
            {
                if (value == null || value == DBNull.Value || Convert.ToString(value) == "")
                {
                    Text = "";
                    return;
                }
                decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                Text = Scale > 0 ? number.ToString("F" + Scale, CultureInfo.InvariantCulture) : number.ToString("F0", CultureInfo.InvariantCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (ReadOnly || Char.IsControl(e.KeyChar)) return;
            string text = Text.Remove(SelectionStart, SelectionLength);
            int pos = SelectionStart;
            if (e.KeyChar == ',' ) e.KeyChar = '.';
            if (e.KeyChar == '-')
            {
                e.Handled = pos != 0 || text.StartsWith("-");
                return;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = Scale <= 0 || text.Contains(".");
                return;
            }
            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            string candidate = text.Insert(pos, e.KeyChar.ToString()).TrimStart('-');
            int dot = candidate.IndexOf('.');
            int before = dot < 0 ? candidate.Length : dot;
            int after = dot < 0 ? 0 : candidate.Length - dot - 1;
            e.Handled = (Prec > 0 && before > Prec) || after > Scale;
        }

        /// <summary>
        /// On leaving, a number is rewritten with Scale decimals.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            object value = Value;
            if (value != DBNull.Value) Value = value;
            base.OnValidating(e);
        }
    }
}
