/*
 * Drop-down date picker built from a read-only text box and an owner-drawn arrow button. The
 * arrow, Down or F4 opens a ToolStripDropDown under the text box that hosts a MyCalendar. A date
 * picked in the calendar is written to the box and closes the drop-down. Cancelling only closes
 * it. DateSelected and DateCanceled subscriptions are passed straight to the inner calendar, so
 * outside handlers run alongside the picker's own handlers.
 */
using Eden.Src.Gui;
using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendarPicker : UserControl
    {
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        private MyCalendar calendar;
        private TextBox textBox = new TextBox();
        /// <summary>
        /// Adding and removing go straight to the inner calendar's event. This needs calendar to be
        /// set, which the constructor does.
        /// </summary>
        public event EventHandler<EventArgs> DateCanceled
        {
            add { this.calendar.DateCanceled += value; }
            remove { this.calendar.DateCanceled -= value; }
        }
        public event EventHandler<DateRangeEventArgs> DateSelected
        {
            add { this.calendar.DateSelected += value; }
            remove { this.calendar.DateSelected -= value; }
        }
        /// <summary>
        /// Declares a MouseUp that hides the inherited one and attaches handlers to the text box,
        /// so mouse-ups over the box reach them.
        /// </summary>
        public event MouseEventHandler MouseUp
        {
            add { this.textBox.MouseUp += value; }
            remove { this.textBox.MouseUp -= value; }
        }
        public MyCalendarPicker()
            : base()
        {
            this.calendar = new MyCalendar();
            this.calendar.BackColor = System.Drawing.Color.WhiteSmoke;
            // Zero margin and padding let the calendar fill the drop-down host exactly.
            this.calendar.Margin = this.calendar.Padding = new Padding(0);
            this.calendar.DateSelected += Calendar_DateSelected;
            this.calendar.DateCanceled += Calendar_DateCanceled;
            // The user cannot type a date, so the text changes only through SetDate, Text or a
            // calendar selection.
            this.textBox.ReadOnly = true;
            this.textBox.Text = "";
            this.textBox.KeyDown += MyCalendarPicker_KeyDown;
            this.textBox.Size = new System.Drawing.Size(100, 20);
            // The calendar is wrapped in a ToolStripControlHost so it can live in the drop-down.
            // The drop-down takes the calendar's size as it is at this point.
            this.dropDown.Items.Add(new ToolStripControlHost(this.calendar));
            this.dropDown.Size = this.calendar.Size;
            // 115 pixels wide: the 100-pixel text box plus the 15-pixel arrow button.
            this.Size = new System.Drawing.Size(115, 20);
            this.Controls.Add(this.textBox);
            AddArrow();
        }

        /// <summary>
        /// Sets both the box text (yyyy-MM-dd) and the calendar's date, so the next drop-down opens
        /// on that date.
        /// </summary>
        public void SetDate(DateTime dateTime)
        {
            this.Text = dateTime.ToString("yyyy-MM-dd");
            this.calendar.SetDate(dateTime);
        }

        private void AddArrow()
        {
            MyOwnerDrawingButton comboDown = new MyOwnerDrawingButton();
            comboDown.Size = new System.Drawing.Size(15, 23);
            // Placed at x = 100, directly right of the 100-pixel text box.
            comboDown.Location = new System.Drawing.Point(100, 0);
            comboDown.Cursor = Cursors.Default;
            
            comboDown.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            // In the Webdings font the character "6" draws a downward triangle.
            comboDown.Font = new System.Drawing.Font("Webdings", 9);
            comboDown.OwnerDrawText = "6";
            // The border is given the button's own colour so no outline shows.
            comboDown.FlatAppearance.BorderColor = comboDown.BackColor;
            comboDown.Click += (s, ev) =>
            {
                ShowDropDown();
            };
            comboDown.Margin = comboDown.Padding = new Padding(0);
            this.Controls.Add(comboDown);
        }
        void MyCalendarPicker_KeyDown(Object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Down || e.KeyCode == Keys.F4)
            {
                ShowDropDown();
                // Marked handled so the text box does not also act on the key.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Replaces Control.Text with the text box's text. Code holding this control as a plain
        /// Control reference still reaches the base Text.
        /// </summary>
        public new string Text
        {
            get
            {
                return this.textBox.Text;
            }
            set
            {
                this.textBox.Text = value;
            }
        }
        private void ShowDropDown()
        {
            // Opens the drop-down at the text box's bottom-left corner.
            dropDown.Show(textBox, 0, textBox.Height);
        }

        void Calendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the start of the range is used, formatted as the current culture's short date.
            this.textBox.Text = e.Start.ToShortDateString();
            this.textBox.DeselectAll();
            this.dropDown.Hide();
        }

        void Calendar_DateCanceled(object sender, EventArgs e)
        {
            this.dropDown.Hide();
        }

        /// <summary>
        /// The calendar and drop-down are not in this control's Controls collection, so
        /// base.Dispose would not dispose them. They are disposed here explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.dropDown.Dispose();
                this.calendar.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
