/*
 * Cell editor for a numeric range written as "from|to". It makes the keypad decimal key type a dot
 * and validates each side as an optionally signed decimal number.
 */
namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridBetweenCurrencyCellRenderer : MyGridBetweenTextBoxCellRenderer
    {
        public MyGridBetweenCurrencyCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase grid,
            Syncfusion.Windows.Forms.Grid.GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            TextBox.KeyDown += TextBox_KeyDown;
        }

        private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Whatever the culture's separator, the keypad decimal key types '.' instead, and the
            // original key press is suppressed.
            if (e.KeyCode == System.Windows.Forms.Keys.Decimal)
            {
                System.Windows.Forms.SendKeys.Send(".");
                e.SuppressKeyPress = true;
            }
        }

        public override bool ValidateString(string text)
        {
            // Splits at the first '|' and accepts when each side is empty or matches, so "12.5|-3"
            // passes. Further bars are stripped from the right side, so "1|2|3" is checked as "1"
            // and "23". Otherwise the whole text is tested, which fails whenever it contains '|'.
            var ind = text.IndexOf('|');
            var r = new System.Text.RegularExpressions.Regex(@"^[-+]?[0-9]*\.?[0-9]*$");
            if (ind > -1)
            {
                var a1 = text.Substring(0, ind);
                var a2 = text.Substring(ind).Replace("|", "");
                if (r.IsMatch(a1) || string.IsNullOrEmpty(a1))
                    if (r.IsMatch(a2) || string.IsNullOrEmpty(a2))
                        return true;
            }

            if (r.IsMatch(text) || string.IsNullOrEmpty(text)) return true;
            return false;
        }
    }
}
