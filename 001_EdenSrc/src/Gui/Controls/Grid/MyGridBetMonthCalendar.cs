/*
 * Month calendar used twice in the between-dates drop-down; message 0x203 or Return on either
 * calendar commits both dates. It reads the start dates of sibling calendars named "MC1" and "MC2"
 * from its parent, joins them as "from|to" into the renderer's text box and closes the popup, so
 * both siblings must exist under those names.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;


namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridBetMonthCalendar : MyGridMonthCalendar
    {
        public MyGridBetMonthCalendar(GridDropDownCellRenderer renderer) : base(renderer)
        {

        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x203:
                    {
                        // The short date format follows the current culture, and the message is
                        // consumed rather than passed to the base.
                        renderer.TextBox.Text = ((this.Parent.Controls["MC1"] as Gui.Controls.Calendar.MyCalendar).SelectionStart.ToShortDateString())
                            + "|" +
                            ((this.Parent.Controls["MC2"] as Gui.Controls.Calendar.MyCalendar).SelectionStart.ToShortDateString());
                        renderer.DropDownContainer.HidePopup();
                        return;

                    }

            }


            base.WndProc(ref m);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Return))
            {
                {
                    renderer.TextBox.Text = (this.Parent.Controls["MC1"] as Gui.Controls.Calendar.MyCalendar).SelectionStart.ToShortDateString()
                        + "|" +
                        (this.Parent.Controls["MC2"] as Gui.Controls.Calendar.MyCalendar).SelectionStart.ToShortDateString();
                    renderer.DropDownContainer.HidePopup();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
