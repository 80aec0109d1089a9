/*
 * Month calendar shown inside a grid drop-down cell. It keeps the renderer that owns it so that
 * pressing Return can write the selected start date, as a short date string, into that renderer's
 * text box before normal key handling continues.
 */
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridMonthCalendar : MyCalendar
    {
        protected GridDropDownCellRenderer renderer;

        public MyGridMonthCalendar(GridDropDownCellRenderer renderer)
        {
            this.renderer = renderer;
            Dock = DockStyle.None;
            BackColor = Color.WhiteSmoke;
            ForeColor = Color.Black;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                ((GridTextBoxCellRenderer) renderer).TextBox.Text = SelectionStart.ToShortDateString();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
