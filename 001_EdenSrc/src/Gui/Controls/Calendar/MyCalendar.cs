/*
 * Hosts a month-style calendar picker made of two alternating picture-box panels under a header of
 * owner-drawn buttons, and reports the picked date through DateSelected or a cancel through
 * DateCanceled. ShowCalendarView builds the panel and the buttons on its first call; later calls
 * create a second panel in the free slot and animate from the current panel to it. SetDate tears
 * everything down and rebuilds from scratch for a date clamped to MinDate..MaxDate. Clicks, arrow
 * keys and the mouse wheel are forwarded to the current panel's calendarView. A short timer and
 * key and mouse handlers reset the animation speed that repeated navigation raises.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls.Calendar
{
    public class MyCalendar : UserControl
    {
        private MyCalendarButton left;
        private MyCalendarButton right;
        private MyCalendarButton title;
        private MyCalendarButton today;
        private MyCalendarButton cancel;

        public event EventHandler<DateRangeEventArgs> DateSelected;
        public event EventHandler<EventArgs> DateCanceled;

        /// <summary>
        /// Only these exact key values are handled here; keyData carries modifiers, so Shift+Left
        /// does not match and goes to the base handler.
        /// </summary>
        private List<Keys> allowedKeys = new List<Keys>{
            Keys.Left,
            Keys.Right,
            Keys.Up,
            Keys.Down,
            Keys.Return,
            Keys.Enter,
            Keys.F3,
            Keys.F10,
            Keys.Escape
        };

        /// <summary>
        /// Slot of layoutPanel holding the panel now shown; it alternates between 0 and 1.
        /// </summary>
        private int index;
        private Object locker = new Object();
        private Timer timer;

        /// <summary>
        /// Reads the date under the current panel's focused cell, passing the row (Y) before the
        /// column (X); the setter moves focus to the cell of the given date.
        /// </summary>
        public  DateTime SelectionStart {
            get {
                Point point = this.layoutPanel[this.index].FocusedField;
                return this.layoutPanel[this.index].calendarView.GetTag (point.Y, point.X);
            }
            set {
                this.layoutPanel[this.index].FocusedField = this.layoutPanel[this.index].calendarView.GetCoordinates (value);
            }
        }

        private DateTime minDate = new DateTime(1800,1,1);
        public DateTime MinDate {
            get { return this.minDate; }
            // Values before 1800-01-01 are ignored. If the new minimum passes MaxDate, the maximum
            // is raised to match: setting 2030-01-01 while MaxDate is 2020-01-01 makes both
            // 2030-01-01.
            set {
                if (value < new DateTime(1800, 1, 1)) { return; }
                this.minDate = value;
                if (this.maxDate < this.minDate) { this.maxDate = this.minDate; }
                this.layoutPanel[this.index].Invalidate();
            }
        }

        private DateTime maxDate = new DateTime(2899, 12, 31);
        public DateTime MaxDate {
            get { return this.maxDate; }
            // Values after 2899-12-31 are ignored; a maximum below MinDate pulls MinDate down to
            // it, so MinDate <= MaxDate always holds.
            set {
                if (new DateTime(2899, 12, 31) < value) { return; }
                this.maxDate = value;
                if (this.maxDate < this.minDate) { this.minDate = this.maxDate; }
                this.layoutPanel[this.index].Invalidate();
            }
        }

        /// <summary>
        /// Base control size without the week-number column; ShowWeekNumber adds weekNumerWidth,
        /// giving 240 x 152.
        /// </summary>
        private int width = 219;
        private int height = 152;

        public int arrowDimension = 27;
        public int bottomBarHeight = 18;
        public int weekNumerWidth = 21;

        /// <summary>
        /// Slot the next panel goes into during a transition: 1 when index is 0, and 0 when it is
        /// 1.
        /// </summary>
        private int newIndex { get { return 1 - this.index; } }

        private bool showWeekNumber;
        public bool ShowWeekNumber {
            get { return this.showWeekNumber; }
            set {
                if (this.showWeekNumber == value) { return; }
                this.showWeekNumber = value;
                this.Size = value ? new Size(this.width + this.weekNumerWidth, this.height) : new Size(this.width, this.height);
                // The panel fills the space between the header and the bottom bar: 152 - 27 - 18 =
                // 107 pixels high.
                this.layoutPanel[this.index].Size = new Size(this.Width, this.Height - this.arrowDimension - this.bottomBarHeight);
                this.layoutPanel[this.index].Invalidate();
            }
        }

        public MyCalendarPictureBox[] layoutPanel;
        public MyCalendar()
        {
            // ApplySettings writes the field, not the ShowWeekNumber property, so the size is
            // computed here. It has to be set before ShowCalendarView, because the buttons are
            // placed from Width and Height.
            MyCalendarDayStatus.PrepareDayStatus();
            this.ApplySettings();

            this.Size = this.showWeekNumber ? new Size(this.width + this.weekNumerWidth, this.height) : new Size(this.width, this.height);
            this.MouseWheel += new MouseEventHandler(this.MyCalendar_MouseWheel);
            this.ShowCalendarView(CalendarType.Month, DateTime.Today < this.minDate ? this.minDate : DateTime.Today, AnimeType.None);
            this.BackColor = Color.AliceBlue;
            this.BorderStyle = BorderStyle.FixedSingle;

            // The timer is only started by the mouse wheel; its tick resets the animation speed
            // once wheel events stop for 400 ms.
            this.timer = new Timer();
            this.timer.Tick += new EventHandler(Timer_Tick);
            this.timer.Interval = 400;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Stop();
            Animation.ResetSpeed();
        }

        /// <summary>
        /// On the first call, or after SetDate nulls layoutPanel, it creates the panel in slot 0
        /// and all header and footer buttons. Otherwise it animates from the current panel to a new
        /// one.
        /// </summary>
        public void ShowCalendarView(CalendarType type, DateTime date, AnimeType animeType)
        {
            this.SuspendLayout();
            if (this.layoutPanel == null) // pierwszy kalendarz
            {
                this.index = 0;
                this.layoutPanel = new MyCalendarPictureBox[2];
                this.layoutPanel[this.index] = new MyCalendarPictureBox(this, type, date);
                this.Controls.Add(this.layoutPanel[this.index]);
                CreateTitleButton();
                CreateLeftButton();
                CreateRightButton();
                CreateTodayButton();
                CreateCancelButton();
            }
            else // jest już kalendarz
            {
                lock (this.locker)
                {
                    // The free slot is only filled while this block runs (during Animate). A call
                    // that arrives in that window, such as a re-entrant click on the UI thread,
                    // speeds up the running transition instead of starting another.
                    if (this.layoutPanel[this.newIndex] != null)
                    {
                        Animation.Accelerate();
                        return;
                    }
                    this.Controls.Remove(this.layoutPanel[this.newIndex]);
                    this.layoutPanel[this.newIndex] = new MyCalendarPictureBox(this, type, date);
                    this.Controls.Add(this.layoutPanel[this.newIndex]);
                    this.layoutPanel[this.newIndex].Visible = false;
                    AnimationFactory.Create(animeType, this.layoutPanel[this.index], this.layoutPanel[this.newIndex]).Animate();
                    // After the swap, newIndex points at the old panel's slot; clearing it leaves
                    // that slot free for the next transition. Example: index 0, new panel in slot
                    // 1, index becomes 1, slot 0 becomes null.
                    this.index = this.newIndex;
                    this.layoutPanel[this.newIndex] = null;
                }
            }
            // The title follows whichever panel is now current.
            this.title.OwnerDrawText = this.layoutPanel[this.index].calendarView.Title;
            this.ResumeLayout(false);
        }

        public void SetDate(string text)
        {
            DateTime d;
            if (DateTime.TryParse(text, out d))
            {
                this.SetDate(d);
                return;
            }
            // Unparseable text falls back to today, which the DateTime overload still clamps into
            // range.
            this.SetDate(DateTime.Today);
        }

        /// <summary>
        /// Rebuilds the calendar instead of animating: nulling layoutPanel makes ShowCalendarView
        /// take its first-call path. The control list is copied before Clear so the old controls
        /// can still be disposed. Fonts of the four buttons built with their own Font are disposed;
        /// the title keeps the inherited font and is skipped.
        /// </summary>
        public void SetDate(DateTime dateTime)
        {
            Control[] oldControls = this.Controls.Cast<Control>().ToArray();
            this.layoutPanel = null;
            this.Controls.Clear();
            foreach (Font f in new[] { this.left.Font, this.right.Font, this.today.Font, this.cancel.Font }) { f.Dispose(); }
            foreach (Control c in oldControls) { c.Dispose(); }
            // Clamps into MinDate..MaxDate; with MinDate 2000-01-01, a request for 1999-05-05
            // shows January 2000.
            if (dateTime < this.minDate)
            {
                dateTime = this.minDate;
            }
            if (this.maxDate < dateTime)
            {
                dateTime = this.maxDate;
            }
            this.ShowCalendarView(CalendarType.Month, dateTime, AnimeType.None);
        }

        public void OnDateSelected(DateTime dateTime)
        {
            // Focus is moved before the event is raised, so handlers reading SelectionStart see
            // the chosen date; the event range starts and ends on that same day.
            this.SelectionStart = dateTime;
            DateRangeEventArgs e = new DateRangeEventArgs(dateTime, dateTime);
            this.DateSelected?.Invoke(this, e);
        }

        public void BringHeaderToFront() {
            this.title.BringToFront();
            this.left.BringToFront();
            this.right.BringToFront();
            this.today.BringToFront();
            this.cancel.BringToFront();
        }

        private void MyCalendar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Stop then Start restarts the countdown, so the speed reset waits until 400 ms after
            // the last wheel step.
            this.timer.Stop();
            this.timer.Start();
            // A negative delta, wheel turned toward the user, pages forward like the right arrow;
            // any other delta pages back.
            if (e.Delta < 0)
            {
                layoutPanel[this.index].calendarView.Right_Click(null , null);
                return;
            }
            layoutPanel[this.index].calendarView.Left_Click(null , null);
        }

        private void CreateLeftButton()
        {
            this.left = new MyCalendarButton {
                Location = new Point(0, 0),
                Size = new Size(this.arrowDimension, this.arrowDimension),
                IsIcon = true,
                OwnerDrawText = "3",
                BackColor = Color.LightGray
            };
            this.left.Click += new EventHandler(this.Left_Click);
            this.Controls.Add(this.left);
        }

        private void CreateRightButton()
        {
            // Positioned from the current Width, so the right edge is 192 with the base width and
            // 213 with week numbers.
            this.right = new MyCalendarButton {
                Location = new Point(this.Width - this.arrowDimension, 0),
                Size = new Size(this.arrowDimension, this.arrowDimension),
                IsIcon = true,
                OwnerDrawText = "4",
                BackColor = Color.LightGray
            };
            this.right.Click += new EventHandler(this.Right_Click);
            this.Controls.Add(this.right);
        }

        private void CreateTitleButton()
        {
            // Spans the gap between the two arrow buttons: Width - 54 pixels, 165 with the base
            // width.
            this.title = new MyCalendarButton {
                Location = new Point(arrowDimension, 0),
                Size = new Size(this.Width - 2 * this.arrowDimension, this.arrowDimension),
                OwnerDrawText = this.layoutPanel[this.index].calendarView.Title,
                BackColor = Color.LightGray
            };
            this.title.Click += new EventHandler(this.Title_Click);
            this.Controls.Add(this.title);
        }

        private void CreateTodayButton()
        {
            // Sits right of the square cancel button, bottomBarHeight wide, and leaves an equal
            // gap at the right edge.
            this.today = new MyCalendarButton {
                Location = new Point (this.bottomBarHeight, this.Height - this.bottomBarHeight),
                Size = new Size(this.Width - 2 * this.bottomBarHeight, this.bottomBarHeight),
                Font = new Font(this.Font, FontStyle.Bold),
                OwnerDrawText = "Dziś: " + DateTime.Today.ToString ("dd-MM-yyyy")
            };
            this.today.Click += (s,e) => this.OnDateSelected(DateTime.Today);
            this.Controls.Add(this.today);
        }

        private void CreateCancelButton()
        {
            // IsIcon is assigned after Font in this initializer, so the icon font replaces the
            // bold one.
            this.cancel = new MyCalendarButton {
                Location = new Point(0, this.Height - this.bottomBarHeight),
                Size = new Size(this.bottomBarHeight, this.bottomBarHeight),
                Font = new Font(this.Font, FontStyle.Bold),
                IsIcon = true,
                ForeColor = Color.Maroon,
                MouseEnterForeColor = Color.Maroon,
                MouseLeaveForeColor = Color.Maroon,
                OwnerDrawText = "r",
            };
            // Raises DateCanceled the same way as the F10 and Escape keys in ProcessCmdKey.
            this.cancel.Click += (s,e) => this.DateCanceled?.Invoke(this, new EventArgs());
            this.Controls.Add(this.cancel);
        }

        private void Left_Click(object sender, EventArgs e)
        {
            this.layoutPanel[this.index].calendarView.Left_Click(sender, e);
        }

        private void Right_Click(object sender, EventArgs e)
        {
            this.layoutPanel[this.index].calendarView.Right_Click(sender, e);
        }

        private void Title_Click(object sender, EventArgs e)
        {
            this.layoutPanel[this.index].calendarView.Title_Click(sender, e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.allowedKeys.Contains(keyData)) {
                // F10 and Escape cancel here and are reported as handled. Other listed keys go to
                // the current view, and its return value decides whether the key counts as
                // handled.
                if (keyData == Keys.F10 || keyData == Keys.Escape) {
                    this.DateCanceled?.Invoke (this, new EventArgs());
                    return true;
                }
                return this.layoutPanel[this.index].calendarView.ProcessCmdKey(keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m) {
            const int WM_KEYDOWN = 0x100;

            // 0x100 is the Win32 key-down message. Listed keys reset the animation speed, but the
            // message is always passed on, so handling continues in ProcessCmdKey.
            if (m.Msg == WM_KEYDOWN && this.allowedKeys.Contains((Keys)(int)m.WParam)) {
                Animation.ResetSpeed();
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void ApplySettings() {
            // Week numbers are on by default only for these two IdFirm values.
            if (CompanyDataProvider.IdFirm == "DKI" || CompanyDataProvider.IdFirm == "KRA") {
                this.showWeekNumber = true;
            }
        }
    }

    /// <summary>
    /// Flat header and footer button whose background stays unchanged on hover and press, while its
    /// foreground switches between MouseEnterForeColor and MouseLeaveForeColor. Releasing the mouse
    /// resets the animation speed.
    /// </summary>
    public class MyCalendarButton : MyOwnerDrawingButton {
        private bool isIcon;

        public Color MouseEnterForeColor { get; set; } = Color.CadetBlue;
        public Color MouseLeaveForeColor { get; set; } = Color.Black;

        public MyCalendarButton() 
        {
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.MouseEnter += (s, e) => this.ForeColor = this.MouseEnterForeColor;
            this.MouseLeave += (s, e) => this.ForeColor = this.MouseLeaveForeColor;
            this.MouseUp += (s,e) => Animation.ResetSpeed();
        }

        /// <summary>
        /// Hides the base setter so hover and pressed colours copy the new background; reading
        /// BackColor through this type is not possible, only through the base type.
        /// </summary>
        public new Color BackColor {
            set { 
                base.BackColor = value;
                this.FlatAppearance.MouseOverBackColor = value;
                this.FlatAppearance.MouseDownBackColor = value;
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// Setting true switches to a 10-point Webdings font, in which the one-letter OwnerDrawText
        /// values are drawn as symbols; setting false keeps whatever font was last assigned.
        /// </summary>
        public bool IsIcon { 
            get { return this.isIcon; } 
            set {
                this.isIcon = value;
                if (value) {
                    this.Font = new Font("Webdings", 10, FontStyle.Regular);
                }
            }
        }
    }

}
