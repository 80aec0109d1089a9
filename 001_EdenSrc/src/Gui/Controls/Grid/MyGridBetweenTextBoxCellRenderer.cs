/*
 * Text-box cell editor for a range written as "from|to"; whenever the control text is set, it
 * keeps one '|' in it.
 */
namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridBetweenTextBoxCellRenderer : MyGridTextBoxCellRenderer
    {
        public MyGridBetweenTextBoxCellRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase grid,
            Syncfusion.Windows.Forms.Grid.GridCellModelBase cellModel)
            : base(grid, cellModel)
        { }

        /// <summary>
        /// With no bar, "5" becomes "5|" with the caret before the bar. A second bar is removed: a
        /// trailing one in "5|9|" gives "5|9", and an inner one in "5|9|1" gives "5|91".
        /// </summary>
        protected override void OnSetControlText(string text)
        {
            base.OnSetControlText(text);
            if (!text.Contains("|"))
            {
                TextBox.Text = text + "|";
                TextBox.SelectionStart = text.Length;
            }
            else
            {
                int i = text.IndexOf("|");
                int j = text.IndexOf("|", i + 1);
                if (j > -1)
                {
                    if (j == text.Length - 1)
                    {
                        TextBox.Text = text.Substring(0, j);
                    }
                    else
                    {
                        string a = text.Substring(0, j);
                        string b = text.Substring(j + 1);
                        TextBox.Text = a + b;
                    }
                }
            }
        }
    }
}
