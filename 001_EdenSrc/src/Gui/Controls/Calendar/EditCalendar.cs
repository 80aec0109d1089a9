using System;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Calendar;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// The form's month calendar (MyForm.MyMonthCalendar) shown under a date MyTextBox, like
    /// MyTimePicker for times. A picked day is written into the text box as yyyy-MM-dd; Escape
    /// or the cancel button closes it and leaves the text as it was.
    /// </summary>
    public class EditCalendar : MyCalendar
    {
        private MyTextBox myTextBox;

        public EditCalendar()
        {
            Visible = false;
            BackColor = Color.WhiteSmoke;
            DateSelected += EditCalendar_DateSelected;
            DateCanceled += (s, e) => Close();
        }

        /// <summary>
        /// Places the calendar under the text box on the form, moved up or left when it would pass
        /// the form's edge, and starts it on the date in the text box (today when none).
        /// </summary>
        public void Init(MyTextBox myTextBox)
        {
            this.myTextBox = myTextBox;
            Form form = myTextBox.FindForm();
            if (form == null) return;
            if (Parent != form) form.Controls.Add(this);
            Point point = form.PointToClient(myTextBox.Controls[0].PointToScreen(new Point(0, myTextBox.Height)));
            if (point.X + Width > form.ClientSize.Width) point.X = Math.Max(0, form.ClientSize.Width - Width);
            if (point.Y + Height > form.ClientSize.Height) point.Y = Math.Max(0, point.Y - Height - myTextBox.Height);
            Location = point;
            DateTime date;
            SetDate(DateTime.TryParse(myTextBox.Controls[0].Text, out date) ? date : DateTime.Today);
            if (myTextBox.MyForm != null) myTextBox.MyForm.NoValidMyControl = true;
            myTextBox.IsInside = true;
            Visible = true;
            BringToFront();
            Focus();
        }

        private void EditCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (myTextBox != null)
            {
                myTextBox.Controls[0].Text = e.Start.ToString("yyyy-MM-dd");
            }
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape || keyData == Keys.F10)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Close()
        {
            Visible = false;
            if (myTextBox == null) return;
            myTextBox.IsInside = false;
            if (myTextBox.MyForm != null) myTextBox.MyForm.NoValidMyControl = false;
            myTextBox.Controls[0].Focus();
        }
    }
}
