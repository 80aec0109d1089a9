using System;
using System.Windows.Forms;
using System.Drawing;
using Npgsql;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Data;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;
using System.Threading;

using Eden.Src;
using Eden.Src.Sql;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Controls.ToolStrip;

namespace Eden.Src {
    /// <summary>
    /// Implements IEdenControl by forwarding Name, Enabled and Visible to the Control base. The
    /// second constructor places the schedule control in the parent picture box, not in this
    /// panel's own Controls.
    /// </summary>
    public sealed class MySchedule2 : Panel, IEdenControl {

        /// <summary>
        /// View buttons that InitializeComponent adds to the host tool strip; each click handler
        /// switches the schedule to one view type.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparatorB1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparatorB2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparatorB3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparatorB4;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparatorB5;

        #region Edeninstance
        public MyControlPanel Panel { get; set; }
        /// <summary>
        /// True leaves the library's own appointment form in place; the second constructor sets it
        /// to false, so ShowingAppointmentForm cancels that form and opens EditItem's form instead.
        /// </summary>
        private bool b_demo = true;
        #endregion Edeninstance


        /// <summary>
        /// Created in the first constructor and again in InitializeComponent. Only the second
        /// constructor gives it a data source, so in the user-name path its DataSource stays null
        /// and TimerTask skips the provider updates.
        /// </summary>
        private ScheduleControl scheduleControl1;
        private MyControlPanel controlPanel;
        private MyPictureBox pictureBox;
        private MySplitContainer panel;
        /// <summary>
        /// The appointment being edited. EditItem sets it, SaveFormEdit replaces it with the saved
        /// copy when the schedule has an ArrayListDataProvider, and the form's save and delete
        /// handlers remove, re-add or delete it.
        /// </summary>
        private ArrayListAppointment item;
        /// <summary>
        /// Number of rows with Reminder set that the user-name constructor read. Rows are counted
        /// whether or not a timer ends up armed for them, and the count is shown in a balloon tip
        /// when it is above zero.
        /// </summary>
        private int licznik;
        /// <summary>
        /// This field and the form controls below are recreated on every EditComponent call, so
        /// they always point at the most recently built edit form.
        /// </summary>
        private CheckBox alldayeventcheckBox;
        private TextBox content;
        private ComboBox endMinComboBox;
        private ComboBox endHourComboBox;
        private DateTimePicker endDatetimePicker;
        private MyLabelBox label1;
        private MyLabelBox label2;
        private MyLabelBox label3;
        private MyLabelBox label4;
        private MyLabelBox label5;
        private MyLabelBox label6;
        private TextBox location;
        private MyColorComboBox markerComboBox;
        private CheckBox remindercheckBox;
        private ComboBox startMinComboBox;
        private ComboBox startHourComboBox;
        private DateTimePicker startDatetimePicker;
        private TextBox subjectTextBox;
        private ToolStrip toolStrip;
        private ToolStripButton button1;
        private ToolStripButton button2;
        private ToolStripButton button3;
        private ToolStripSeparator mySeparator1;
        private ToolStripSeparator mySeparator2;
        private ToolStripSeparator mySeparator3;
        private MyColorComboBox labelComboBox;
        private ComboBox reminderMinComboBox;
        private ComboBox reminderHourComboBox;
        private DateTimePicker reminderDatetimePicker;
        /// <summary>
        /// Calendar id used for new rows and for reloads; -1 means none was found. EditItem
        /// replaces it with the calendar stored in an appointment's Tag.
        /// </summary>
        private Int64 id_se_terminarz0;
        /// <summary>
        /// Row id of the appointment in the form. A value of 0 makes WriteItemToTable insert a new
        /// row, and any other value updates that row. SaveFormEdit sets it to the id just written.
        /// </summary>
        private Int64 id0;
        /// <summary>
        /// Shared savetime stamp. ReadItemFromTable leaves the last row's savetime here,
        /// WriteItemToTable sets it to the save moment, and TimerTask overwrites it with the
        /// database value before comparing. Reminder timers copy it into their state when they are
        /// armed.
        /// </summary>
        private DateTime save_dt0;
        /// <summary>
        /// Context of the UI thread on which reminder timers hand their work back.
        /// </summary>
        private SynchronizationContext uiContext;

        /// <summary>
        /// Loads the appointments of every calendar granted to the user, for reminders only. The
        /// provider built here is never attached to a control, so nothing is displayed. Errors are
        /// reported through Messages.ShowError and do not stop construction.
        /// </summary>
        public MySchedule2(string user){
            id_se_terminarz0 = -1;
            licznik = 0;
            try {
                this.scheduleControl1 = new ScheduleControl();
                // Read after a control has been created on this thread, when WinForms has
                // installed its synchronization context. TimerFired posts reminder work back
                // through this context.
                uiContext = SynchronizationContext.Current;
                this.scheduleControl1.Name = "scheduleControl1";
                // The empty name gives the invariant culture. The user-name path never replaces
                // it, because this control is never shown.
                this.scheduleControl1.Culture = new CultureInfo("");
                this.scheduleControl1.DataSource = null;
                // A fresh provider with an empty list. ReadItemFromTable appends to MasterList
                // once per calendar, so the items of all calendars end up in one list.
                ArrayListDataProvider scheduleProvider = new ArrayListDataProvider();
                scheduleProvider.MasterList = new ArrayListAppointmentList();
                scheduleProvider.FileName = "default.XML";
                DbFactory.SC_begin();
                // Returns one row per calendar id granted to the user. Rows with a null
                // id_se_terminarz are excluded by the query.
                using (IDbCommand cmd = DbFactory.GetCommand(" select id_se_terminarz from se_uprawnienia upr join iksys.users us on us.osoba=upr.osoba where user_name=:user_name and id_se_terminarz is not null ")) {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", user));
                    try {
                        using (IDataReader dr = cmd.ExecuteReader()) {
                            while (dr.Read()) {
                                // A non-numeric value is skipped, but TryParse sets the field to 0
                                // in that case, so after the loop the field holds whatever the
                                // last row parsed to.
                                if (long.TryParse(dr[0].ToString(), out id_se_terminarz0)) {
                                        
                                    // With b_timer true, each row that has Reminder set bumps
                                    // licznik and may arm a reminder timer.
                                    ReadItemFromTable(scheduleProvider, id_se_terminarz0, true);

                                }
                            }
                        }
                    } catch (Exception ex) {
                        Messages.ShowError(ex.Message, "Błąd przy select id_se_terminarz from se_uprawnienia", true);
                    }
                }
                DbFactory.SC_end();
            } catch (Exception e) {
                Messages.ShowError("Dopisanie powiadomień z terminarza nie odbyło sie.", e, true);
            }
            // Shown once after all calendars are read; for example, three reminder rows spread
            // over two calendars give a count of 3.
            if (licznik > 0)
                DalvofenBuilder.ShowBalloonTip("Alert", "Ilość oczekujących informacj : " + licznik.ToString() + " .", ToolTipIcon.Info);
        }

        /// <summary>
        /// Embeds the schedule for one calendar and switches to the custom edit form. The calendar
        /// id comes from the column settings of the host MyControlPanel. Without a MyControlPanel
        /// above the parent, the constructor returns at once and leaves the schedule uncreated.
        /// </summary>
        public MySchedule2(ColumnParams cp, IEdenControl parent) {
            Control c = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
            if (c == null)
                return;
            this.controlPanel = (MyControlPanel)c;
            id_se_terminarz0 = -1;
            // The CbSelect of the "id" column must be a query; column "v" of its first row is read
            // as the calendar id.
            string s = controlPanel.PanelParams.Columns["id"].CbSelect;
            // The check is case-sensitive, so text starting with "SELECT" takes the error branch.
            // In that branch, and when the read fails, the calendar id stays -1 and the items are
            // read for -1.
            if (s.StartsWith("select")) {
                DbFactory.SC_begin();
                using (IDbCommand cmd = DbFactory.GetCommand(s)) {
                    try {
                        using (IDataReader dr = cmd.ExecuteReader()) {
                            if (dr.Read()) {
                                if (!long.TryParse(dr["v"].ToString(), out id_se_terminarz0)) {
                                    id_se_terminarz0 = -1;
                                }
                            }
                        }
                    } catch (Exception ex) {
                        Messages.ShowError(ex.Message, "Błąd przy select combo", true);
                    }
                }
                DbFactory.SC_end();
            }
            else {
                Messages.ShowError("Powinno być deklarowane pole  < id >  dla comba terminarza.", "Komunikat", true);
            }
            // Must be set before any appointment can be opened, because ShowingAppointmentForm
            // checks this flag.
            this.b_demo = false;
            // InitializeComponent needs controlPanel, set above, because it adds buttons to that
            // panel's first tool strip. It also creates the scheduleControl1 used from here on.
            this.InitializeComponent();
            // Captured after InitializeComponent has created a control on this thread.
            uiContext = SynchronizationContext.Current;
            // The parent is cast to MyPictureBox and receives the schedule control directly; a
            // parent of any other type makes the cast throw.
            MyPictureBox mp = (MyPictureBox)parent;
            mp.Controls.Add(this.scheduleControl1);
            ArrayListDataProvider scheduleProvider = new ArrayListDataProvider();
            scheduleProvider.MasterList = new ArrayListAppointmentList();
            scheduleProvider.FileName = "default.XML";
            DbFactory.SC_begin();
            // b_timer is false, so the displayed calendar arms no reminder timers.
            ReadItemFromTable(scheduleProvider, id_se_terminarz0,false);
            DbFactory.SC_end();
            // Both the selected date and the today mark are set to the current moment before the
            // month view is chosen.
            this.scheduleControl1.Calendar.DateValue = DateTime.Now;
            this.scheduleControl1.Calendar.Today = DateTime.Now;
            this.scheduleControl1.ScheduleType = ScheduleViewType.Month;
            // The data source is assigned only after ReadItemFromTable has filled and sorted the
            // list.
            this.scheduleControl1.DataSource = scheduleProvider;
            // The handlers cancel delete clicks and replace the library's appointment form with
            // EditItem's form.
            this.scheduleControl1.ScheduleAppointmentClick +=new ScheduleAppointmentClickEventHandler(scheduleControl1_ScheduleAppointmentClick);
            this.scheduleControl1.ShowingAppointmentForm += new ShowingAppointmentFormHandler(scheduleControl1_ShowingAppointmentForm);
            this.scheduleControl1.Disposed += new EventHandler(scheduleControl1_Disposed);
            this.scheduleControl1.Appearance.VisualStyle = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.scheduleControl1.NavigationPanelFillWithCalendar = false;
            this.scheduleControl1.Calendar.ShowWeekNumbers = true;
            // Replaces the invariant culture set in InitializeComponent with the application's
            // culture.
            this.scheduleControl1.Culture = Application.CurrentCulture;

            // disable drag & drop of items
            this.scheduleControl1.AllowAdjustAppointmentsWithMouse = false;
            // The control raises no alerts of its own. Reminders come only from the timers armed
            // by the user-name constructor and by SaveFormEdit.
            this.scheduleControl1.EnableAlerts = false;
            this.scheduleControl1.Appearance.ScheduleAppointmentTipsEnabled = false;
            // scheduleControl1_Disposed clears IsDirty, so the provider is left unmarked when the
            // control goes away.
            this.scheduleControl1.DataSource.SaveOnCloseBehaviorAction = Syncfusion.Schedule.SaveOnCloseBehavior.SaveNoPrompt;
        }

        /// <summary>
        /// Clears the dirty flag that the save and delete handlers set after changing the provider.
        /// By then the rows have already been written to se_terminarz_poz.
        /// </summary>
        void scheduleControl1_Disposed(object sender, EventArgs e) {
            if (this.scheduleControl1 != null) {
                if (this.scheduleControl1.DataSource != null)
                    this.scheduleControl1.DataSource.IsDirty = false;
            }
        }

        /// <summary>
        /// Creates the schedule control with a fixed look: 24-hour clock, full weeks in month view,
        /// weeks starting on Monday and the navigation panel on the right. It puts four view
        /// buttons with separators on the host's first tool strip. It also hooks the calendar
        /// selector combo whose Name equals par, when that tool strip holds one, so that picking
        /// another calendar reloads the schedule. controlPanel must be set before this runs.
        /// </summary>
        private void InitializeComponent() {
            this.scheduleControl1 = new ScheduleControl();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton1.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Regular);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "Dzień";
            this.toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton2.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Regular);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Tydzień roboczy";
            this.toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton3.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Regular);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Tydzień";
            this.toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton4.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Regular);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "Miesiąc";
            this.toolStripButton4.Click += new EventHandler(toolStripButton4_Click);
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton5.Font = new Font("Microsoft Sans Serif", (float)8.25, FontStyle.Regular);
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "Kasowanie pozycji";

            toolStripSeparatorB1 = new ToolStripSeparator();
            toolStripSeparatorB1.Name = "toolStripSeparatorB1";
            toolStripSeparatorB1.Size = new Size(16, 25);
            
            toolStripSeparatorB2 = new ToolStripSeparator();
            toolStripSeparatorB2.Name = "toolStripSeparatorB2";
            toolStripSeparatorB2.Size = new Size(16, 25);
            
            toolStripSeparatorB3 = new ToolStripSeparator();
            toolStripSeparatorB3.Name = "toolStripSeparatorB3";
            toolStripSeparatorB3.Size = new Size(16, 25);

            toolStripSeparatorB4 = new ToolStripSeparator();
            toolStripSeparatorB4.Name = "toolStripSeparatorB4";
            toolStripSeparatorB4.Size = new Size(16, 25);
            
            toolStripSeparatorB5 = new ToolStripSeparator();
            toolStripSeparatorB5.Name = "toolStripSeparatorB5";
            toolStripSeparatorB5.Size = new Size(16, 25);

            controlPanel.ToolStrips[0].Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripSeparatorB1,
               this.toolStripButton2, this.toolStripSeparatorB2, this.toolStripButton3, this.toolStripSeparatorB3, this.toolStripButton4, this.toolStripSeparatorB4 });

            
            this.SuspendLayout();
            // 
            // scheduleControl1
            // 
            this.scheduleControl1.Dock = DockStyle.Fill;
            this.scheduleControl1.BackColor = Color.FromArgb(192, 201, 219);
            this.scheduleControl1.Culture = new CultureInfo("");
            this.scheduleControl1.DataSource = null;
            this.scheduleControl1.Location = new Point(32, 24);
            this.scheduleControl1.Name = "scheduleControl1";
            this.scheduleControl1.NavigationPanelPosition = CalendarNavigationPanelPosition.Right;

            this.scheduleControl1.Appearance.MonthShowFullWeek = true;
            this.scheduleControl1.Appearance.Hours24 = true;
            this.scheduleControl1.AutoSize = true;
            this.scheduleControl1.Appearance.NavigationCalendarStartDayOfWeek = DayOfWeek.Monday;


            string par = "PRO00T_id";
            if (this.controlPanel.ToolStrips != null && this.controlPanel.ToolStrips.Count > 0) {
                foreach (ToolStripItem item in this.controlPanel.ToolStrips[0].Items) {
                    if (item.Name == par && item is MyToolStripComboBox) {
                        (item as MyToolStripComboBox).SelectedIndexChanged += new EventHandler(MySchedule2_SelectedIndexChanged);
                    }
                }
            }


        }

        /// <summary>
        /// Switches to Day view, and the guard skips the switch when Day is already shown. The next
        /// three handlers do the same for work week, week and month.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e) {
            if (scheduleControl1.ScheduleType != ScheduleViewType.Day) {
                scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Day);
            }
        }

        /// <summary>
        /// Work-week view, skipped when it is already the current view.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e) {
            if (scheduleControl1.ScheduleType != ScheduleViewType.WorkWeek) {
                scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.WorkWeek);
            }
        }

        /// <summary>
        /// Week view, skipped when it is already the current view.
        /// </summary>
        private void toolStripButton3_Click(object sender, System.EventArgs e) {
            if (scheduleControl1.ScheduleType != ScheduleViewType.Week) {
                scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Week);
            }
        }

        /// <summary>
        /// Month view, skipped when it is already the current view.
        /// </summary>
        private void toolStripButton4_Click(object sender, System.EventArgs e) {
            if (scheduleControl1.ScheduleType != ScheduleViewType.Month) {
                scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Month);
            }
        }

        /// <summary>
        /// Reloads the schedule for the calendar picked in the tool-strip combo. A SelectedIndex of
        /// -1, as when the list is cleared, is ignored.
        /// </summary>
        void MySchedule2_SelectedIndexChanged(object sender, EventArgs e) {
            if ((sender as MyToolStripComboBox).SelectedIndex != -1) {
                // The selected item must be a DataRowView; its first column is the calendar id,
                // and long.Parse throws on a non-numeric value.
                DataRow t = (((sender as MyToolStripComboBox).SelectedItem) as DataRowView).Row;
                // Updating the field as well means that appointments created afterwards are saved
                // to the newly chosen calendar.
                id_se_terminarz0 = long.Parse(t[0].ToString());

                // A new provider replaces the old one rather than clearing it, and no timers are
                // armed for the reloaded items.
                ArrayListDataProvider scheduleProvider = new ArrayListDataProvider();
                scheduleProvider.MasterList = new ArrayListAppointmentList();
                scheduleProvider.FileName = "default.XML";
                DbFactory.SC_begin();
                ReadItemFromTable(scheduleProvider, id_se_terminarz0, false);
                DbFactory.SC_end();
                this.scheduleControl1.DataSource = scheduleProvider;
                this.scheduleControl1.Refresh();
            }
        }

        /// <summary>
        /// Edycja pozycji terminarza
        /// </summary>
        private void EditItem(ArrayListAppointment item,Int64 _id_se_terminarz,Int64 _id) {
            // The form is built and filled between SC_begin and SC_end, and the dialog runs after
            // SC_end.
            DbFactory.SC_begin();
            this.item = item;
            // Rebuilds every form-control field, so the assignments below go to the controls of
            // the new form.
            Form formEdit = this.EditComponent();
            this.subjectTextBox.Text = this.item.Subject;
            this.location.Text = this.item.LocationValue;
            // LabelValue must be -1 or 0..8, matching the nine status items; any other index makes
            // the SelectedIndex setter throw.
            this.labelComboBox.SelectedIndex = this.item.LabelValue;

            this.startDatetimePicker.Value = this.item.StartTime;
            this.endDatetimePicker.Value = this.item.EndTime;
            // The hour combos hold "00".."23", and the hour is padded the same way: hour 7 -> 107
            // -> "07" -> index 7. If the text is not found, the combo falls back to index 12.
            this.startHourComboBox.SelectedIndex = this.startHourComboBox.Items.IndexOf((this.item.StartTime.Hour + 100).ToString().Substring(1));
            if (this.startHourComboBox.SelectedIndex == -1)
                this.startHourComboBox.SelectedIndex = 12;
            this.endHourComboBox.SelectedIndex = this.endHourComboBox.Items.IndexOf((this.item.EndTime.Hour + 100).ToString().Substring(1));
            if (this.endHourComboBox.SelectedIndex == -1)
                this.endHourComboBox.SelectedIndex = 12;
            // Minutes are offered only in steps of five, so a minute such as 7 ("07") is not found
            // and the combo shows "00". Saving the form then stores that minute.
            this.startMinComboBox.SelectedIndex = this.startMinComboBox.Items.IndexOf((this.item.StartTime.Minute + 100).ToString().Substring(1));
            if (this.startMinComboBox.SelectedIndex == -1)
                this.startMinComboBox.SelectedIndex = 0;
            this.endMinComboBox.SelectedIndex = this.endMinComboBox.Items.IndexOf((this.item.EndTime.Minute + 100).ToString().Substring(1));
            if (this.endMinComboBox.SelectedIndex == -1)
                this.endMinComboBox.SelectedIndex = 0;

            // Setting Checked raises CheckedChanged only when the value changes. The direct call
            // keeps the enabled state of the hour and minute combos right whether the value is
            // true or false.
            this.alldayeventcheckBox.Checked = this.item.AllDay;
            this.alldayeventcheckBox_CheckedChanged(this.alldayeventcheckBox, EventArgs.Empty);
            // MarkerValue must be -1 or 0..3, matching the four state items.
            this.markerComboBox.SelectedIndex = this.item.MarkerValue;
            this.remindercheckBox.Checked = this.item.Reminder;
            this.content.Text = this.item.Content;

            // The Tag holds "id;calendar id;reminder time;", written by ReadItemFromTable and
            // SaveFormEdit; a readable value there replaces the passed ids. With no Tag, id0 is 0,
            // so saving inserts a new row.
            id_se_terminarz0 = _id_se_terminarz;
            id0 = 0;
            if (this.item.Tag != null) {
                // Each Tag field that is empty or does not parse leaves the earlier value in
                // place. The Tag needs at least three ';'-separated fields for the [1] and [2]
                // indexes below, and both Tag writers produce three.
                string s_id0 = this.item.Tag.ToString().Split(new Char[] { ';' })[0];
                if (!string.IsNullOrEmpty(s_id0)) {
                    Int64 i_id0;
                    if (Int64.TryParse(s_id0, out i_id0))
                        id0 = i_id0;
                }
                string s_id_se_terminarz0 = this.item.Tag.ToString().Split(new Char[] { ';' })[1];
                if (!string.IsNullOrEmpty(s_id_se_terminarz0)) {
                    Int64 i_id_se_terminarz0;
                    if (Int64.TryParse(s_id_se_terminarz0, out i_id_se_terminarz0))
                        id_se_terminarz0 = i_id_se_terminarz0;
                }
                // The reminder time is parsed with the current culture, the same culture that
                // formatted it into the Tag. Without a parsable time, the picker keeps the value
                // it was created with.
                string s_dta = this.item.Tag.ToString().Split(new Char[] { ';' })[2];
                if (!string.IsNullOrEmpty(s_dta)) {
                    DateTime dta;
                    if (DateTime.TryParse(s_dta, out dta))
                        this.reminderDatetimePicker.Value = dta;
                }
            }

            // The reminder combos follow the picker value, so they show the stored time when the
            // Tag had one. Minutes that are not on a five-minute step fall back to "00".
            this.reminderHourComboBox.SelectedIndex = this.reminderHourComboBox.Items.IndexOf((this.reminderDatetimePicker.Value.Hour + 100).ToString().Substring(1));
            if (this.reminderHourComboBox.SelectedIndex == -1)
                this.reminderHourComboBox.SelectedIndex = 12;
            this.reminderMinComboBox.SelectedIndex = this.reminderMinComboBox.Items.IndexOf((this.reminderDatetimePicker.Value.Minute + 100).ToString().Substring(1));
            if (this.reminderMinComboBox.SelectedIndex == -1)
                this.reminderMinComboBox.SelectedIndex = 0;

            DbFactory.SC_end();

            // Modal: this call returns after the save, cancel or delete handler closes the form,
            // or after the user closes it.
            formEdit.ShowDialog();
            formEdit.Close();
        }

         /// <summary>
         /// Runs only in the embedded schedule, where b_demo is false. It cancels the library's
         /// form and edits the appointment in this class's form, passing the current calendar as
         /// the one a new appointment is saved to.
         /// </summary>
         void scheduleControl1_ShowingAppointmentForm(object sender, ShowingAppointFormEventArgs e)
         {
             if (!this.b_demo) {
                e.Cancel = true;
                this.EditItem((ArrayListAppointment)e.Item,this.id_se_terminarz0,this.id0);
             }
         }
        /// <summary>
        /// Timer callback on a pool thread; runs TimerTask on the UI thread.
        /// </summary>
        private void TimerFired(Object StateObj) {
            // The field is copied once so that the null test and the call use the same value. With
            // no UI context, the task runs on the timer's pool thread.
            SynchronizationContext ctx = uiContext;
            if (ctx != null)
                ctx.Post(TimerTask, StateObj);
            else
                TimerTask(StateObj);
        }

        /// <summary>
        /// Zadanie sprawdzajace czy ma wysłac powiadomienie
        /// </summary>
         private void TimerTask(Object StateObj) {
             // The state holds the row id, the calendar id, the appointment and the savetime stamp
             // taken when the timer was armed.
             StateObjClass myState = (StateObjClass)StateObj;
             bool b_write=false;
             DbFactory.SC_begin();
             // Returns the row only while its reminder flag is still set. A row whose reminder was
             // cleared, or that was deleted, yields no row, and b_write stays false.
             using (IDbCommand cmd = DbFactory.GetCommand("SELECT savetime from se_terminarz_poz  where reminder and id=:id")) {
                 cmd.Parameters.Add(DbFactory.GetDataParameter("id", myState.id));
                 try {
                     using (IDataReader dr = cmd.ExecuteReader()) {
                         if (dr.Read()) {
                             // Overwrites the shared stamp with the row's current savetime for the
                             // comparison below.
                             DateTime.TryParse(dr[0].ToString(), out save_dt0);
                             b_write = true;
                         }
                     }
                 } catch (Exception ex) {
                     Messages.ShowError(ex.Message, "Błąd przy czytaniu se_terminarz_poz", true);
                 } finally {
                     cmd.Parameters.Clear();
                 }
             }

             // Clears the reminder flag whether or not the row was found or the stamps match, so a
             // later read no longer finds the row as pending.
             using (IDbCommand cmd = DbFactory.GetCommand("UPDATE se_terminarz_poz SET reminder=false WHERE id=:id")) {
                 cmd.Parameters.Add(DbFactory.GetDataParameter("id", myState.id));
                 try {
                     cmd.ExecuteNonQuery();
                 } catch (Exception ex) {
                     Messages.ShowError(ex.Message, "Błąd przy UPDATE se_terminarz_poz", true);
                 } finally {
                     cmd.Parameters.Clear();
                 }
             }
             DbFactory.SC_end();

             // The row is still the one the timer was armed for only if its savetime, compared as
             // formatted text, equals the stamp in the state. Saving the row again writes a new
             // savetime, so a timer armed before that save only shows the cancelled balloon.
             // Comparing the ToString forms ignores any difference finer than the format shows.
             if (b_write && save_dt0.ToString() == myState.save_dt.ToString()) {
                 // The item is taken out of the provider and put back so the schedule shows the
                 // cleared Reminder. In the user-name path DataSource is null, and this part is
                 // skipped.
                 ArrayListDataProvider scheduleProvider = this.scheduleControl1.DataSource as ArrayListDataProvider;
                 if (scheduleProvider != null) 
                    scheduleProvider.RemoveItem(myState.item);
                 myState.item.Reminder = false;
                 if (scheduleProvider != null) {
                     scheduleProvider.AddItem(myState.item);
                     this.scheduleControl1.DataSource.IsDirty = true;
                 }

                 // Opens the edit form for the reminded item, on whichever thread TimerFired
                 // chose.
                 EditItem(myState.item, myState.id_se_terminarz, myState.id);
             } else {
                 // The balloon names the subject and start time of the reminder that was not
                 // shown.
                 DalvofenBuilder.ShowBalloonTip("Alert", "Przypomnienie anulowane " + myState.item.Subject + "  " + myState.item.StartTime.ToString(), ToolTipIcon.Info);
             }
             // Each timer is one-shot, with a Timeout.Infinite period, and is disposed by its own
             // task.
             myState.TimerReference.Dispose();
         }

        /// <summary>
        /// Odczyt pozycji z bazy danych
        /// </summary>
        private void ReadItemFromTable(ArrayListDataProvider scheduleProvider, Int64 _id_se_terminarz,bool b_timer) {
            ArrayListAppointment item;
            DateTime dt;
            int i;
            bool b;
            // Columns are read by position, so the SELECT list must keep the order of the dr[n]
            // indexes below: 0 id, 2 subject, through 20 remindertime and 21 savetime. Column 1 is
            // not read; the calendar id comes from the parameter instead.
            IDbCommand cmd = DbFactory.GetCommand("select id, id_se_terminarz, subject, locationvalue, starttime, endtime, content, priority, allday, blocked, dirty, "+
            "notifyonoveride, labelvalue, markervalue, recurrencerule, recurrenceruleid, reminder, remindervalue, customtooltip, owner, remindertime, savetime " +
            " from se_terminarz_poz where id_se_terminarz=:id_se_terminarz ");
            // The nested try/finally blocks dispose the reader and the command even when reading
            // fails. Rows added before a failure stay in MasterList.
            try {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_se_terminarz", _id_se_terminarz));
                IDataReader dr = null;
                try {
                    dr = cmd.ExecuteReader();
                    while (dr.Read()) {
                        item = new ArrayListAppointment();
                        // Each value that is null or does not parse falls back to a default: 0,
                        // false or DateTime.MinValue. Text columns use ToString, which gives ""
                        // for DBNull.
                        if (int.TryParse(dr[0].ToString(), out i))
                            item.UniqueID = i;
                        else
                            item.UniqueID = 0;
                        item.Subject = dr[2].ToString();
                        item.LocationValue = dr[3].ToString();
                        if (DateTime.TryParse(dr[4].ToString(), out dt))
                            item.StartTime = dt;
                        else
                            item.StartTime = DateTime.MinValue;
                        if (DateTime.TryParse(dr[5].ToString(), out dt))
                            item.EndTime = dt;
                        else
                            item.EndTime = DateTime.MinValue;
                        item.Content = dr[6].ToString();
                        if (int.TryParse(dr[7].ToString(), out i))
                            item.Priority = i;
                        else
                            item.Priority = 0;
                        // bool.TryParse accepts only "True" or "False", in any letter case, which
                        // is what ToString of a boolean column value gives.
                        if (bool.TryParse(dr[8].ToString(), out b))
                            item.AllDay = b;
                        else
                            item.AllDay = false;
                        if (bool.TryParse(dr[9].ToString(), out b))
                            item.Blocked = b;
                        else
                            item.Blocked = false;
                        if (bool.TryParse(dr[10].ToString(), out b))
                            item.Dirty = b;
                        else
                            item.Dirty = false;
                        if (bool.TryParse(dr[11].ToString(), out b))
                            item.NotifyOnOveride = b;
                        else
                            item.NotifyOnOveride = false;
                        if (int.TryParse(dr[12].ToString(), out i))
                            item.LabelValue = i;
                        else
                            item.LabelValue = 0;
                        if (int.TryParse(dr[13].ToString(), out i))
                            item.MarkerValue = i;
                        else
                            item.MarkerValue = 0;
                        item.RecurrenceRule = dr[14].ToString();
                        if (int.TryParse(dr[15].ToString(), out i))
                            item.RecurrenceRuleID = i;
                        else
                            item.RecurrenceRuleID = 0;
                        if (bool.TryParse(dr[16].ToString(), out b))
                            item.Reminder = b;
                        else
                            item.Reminder = false;
                        if (int.TryParse(dr[17].ToString(), out i))
                            item.ReminderValue = i;
                        else
                            item.ReminderValue = 0;
                        item.CustomToolTip = dr[18].ToString();
                        if (int.TryParse(dr[19].ToString(), out i))
                            item.Owner = i;
                        else
                            item.Owner = 0;
                        Int64 i0;
                        if (Int64.TryParse(dr[0].ToString(), out i0)) {
                            // The Tag layout is "id;calendar id;reminder time;". For example, id
                            // 42 in calendar 7 gives "42;7;<time>;" when there is a reminder time
                            // and "42;7;;" when there is none.
                            item.Tag = i0.ToString() + ";";
                        } else {
                            item.Tag = "0;";
                        }

                        item.Tag = item.Tag.ToString() + _id_se_terminarz.ToString()+ ";";

                        // dt is reused here and from now on holds the reminder time that the timer
                        // delay is computed from. A failed parse leaves dt at DateTime.MinValue,
                        // which puts the delay far outside int range, so no timer is armed.
                        if (DateTime.TryParse(dr[20].ToString(), out dt))
                            item.Tag = item.Tag.ToString() +  dt.ToString()+";";
                        else
                            item.Tag = item.Tag.ToString() + ";";

                        // The shared stamp is overwritten for every row; the timer state below
                        // copies it before the next row replaces it.
                        DateTime.TryParse(dr[21].ToString(), out save_dt0);


                        // The item is added before any timer is armed, so the timer holds the same
                        // object that sits in the list.
                        scheduleProvider.MasterList.Add(item);

                        // Przypomnienie ?
                        if (b_timer && item.Reminder) {
                            // Runs only in the user-name path and only for rows with Reminder set.
                            // licznik counts each such row, including rows for which no timer ends
                            // up armed.
                            licznik++;
                            StateObjClass myState = new StateObjClass();
                            myState.TimerCanceled = false;
                            myState.SomeValue = item.UniqueID;
                            myState.item = item;
                            Int64 i_id;
                            // The row id is parsed as Int64 for the database calls, while UniqueID
                            // above holds the int parse of the same column.
                            if (Int64.TryParse(dr[0].ToString(), out i_id))
                                myState.id = i_id;
                            else
                                myState.id = 0;
                            myState.id_se_terminarz = _id_se_terminarz;
                            myState.save_dt = save_dt0;


                            // Delay in whole seconds until the reminder time held in dt, e.g. 90.7
                            // seconds ahead -> 90 -> 90000 ms. A reminder already past fires after
                            // 20 seconds. A delay too large for an int count of milliseconds arms
                            // no timer.
                            DateTime dt0 = DateTime.Now;
                            double d0 = Math.Truncate((dt - dt0).TotalSeconds);
                            
                            int l;
                            if (int.TryParse(d0.ToString(), out l) && l <= int.MaxValue / 1000) {
                                if (l < 0)
                                    l = 20;
                                System.Threading.Timer myTimer =
                                    new System.Threading.Timer(TimerFired, myState, l * 1000, Timeout.Infinite);
                                // Stored so that TimerTask can dispose the timer after it fires.
                                myState.TimerReference = myTimer;
                            }
                        }
                    }

                } catch (Exception ex) {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu se_terminarz_poz", true);
                } finally {
                    if (dr != null)
                        dr.Dispose();
                }
            } finally {
                if (cmd != null)
                    cmd.Dispose();
            }
            // Sorts by start time once all rows of this call are in. When several calendars are
            // read into one provider, each call re-sorts the whole list.
            scheduleProvider.MasterList.SortStartTime();
        }

        /// <summary>
        /// Validates the form's three date-time texts, builds a new appointment from the form and
        /// writes it with WriteItemToTable. If Reminder is checked, it also arms a timer for the
        /// appointment. The controls are looked up by the Names that EditComponent gave them.
        /// </summary>
        private void SaveFormEdit(Form myForm) {

            DateTimePicker startDatetimePicker = (DateTimePicker)DalvofenBuilder.FindBottomControl(myForm, "startDatetimePicker");
            ComboBox startHourComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "startHourComboBox");
            ComboBox startMinComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "startMinComboBox");
            DateTimePicker endDatetimePicker = (DateTimePicker)DalvofenBuilder.FindBottomControl(myForm, "endDatetimePicker");
            ComboBox endHourComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "endHourComboBox");
            ComboBox endMinComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "endMinComboBox");
            DateTimePicker reminderDatetimePicker = (DateTimePicker)DalvofenBuilder.FindBottomControl(myForm, "reminderDatetimePicker");
            ComboBox reminderHourComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "reminderHourComboBox");
            ComboBox reminderMinComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "reminderMinComboBox");
            TextBox subjectTextBox = (TextBox)DalvofenBuilder.FindBottomControl(myForm, "subjectTextBox");
            TextBox location = (TextBox)DalvofenBuilder.FindBottomControl(myForm, "location");
            ComboBox labelComboBox = (ComboBox)DalvofenBuilder.FindBottomControl(myForm, "labelComboBox");
            CheckBox alldayeventcheckBox = (CheckBox)DalvofenBuilder.FindBottomControl(myForm, "alldayeventcheckBox");
            MyColorComboBox markerComboBox = (MyColorComboBox)DalvofenBuilder.FindBottomControl(myForm, "markerComboBox");
            TextBox content = (TextBox)DalvofenBuilder.FindBottomControl(myForm, "content");
            CheckBox remindercheckBox = (CheckBox)DalvofenBuilder.FindBottomControl(myForm, "remindercheckBox");




            DateTime dt;
            // Each date text is the picker's short-format text plus " HH:MM:00", parsed with the
            // current culture; for example, hour "09" and minute "30" append " 09:30:00". A text
            // that does not parse shows an error and returns with nothing saved.
            if (!DateTime.TryParse(startDatetimePicker.Text + " " + startHourComboBox.Text + ":" + startMinComboBox.Text + ":00", out dt)) {
                Messages.ShowError("Wystąpił błąd w  Od  [ Data Godz:Min ] - zapis pozycji nie został wykonany.", "Komunikat", true);
                return;
            }
            if (!DateTime.TryParse(endDatetimePicker.Text + " " + endHourComboBox.Text + ":" + endMinComboBox.Text + ":00", out dt)) {
                Messages.ShowError("Wystąpił błąd w  Do  [ Data Godz:Min ] - zapis pozycji nie został wykonany.", "Komunikat", true);
                return;
            }
            // An empty reminder hour or minute text is set to "0" before the reminder text is
            // checked.
            if (string.IsNullOrEmpty(reminderHourComboBox.Text))
                reminderHourComboBox.Text = "0";
            if (string.IsNullOrEmpty(reminderMinComboBox.Text))
                reminderMinComboBox.Text = "0";
            if (!DateTime.TryParse(reminderDatetimePicker.Text + " " + reminderHourComboBox.Text + ":" + reminderMinComboBox.Text + ":00", out dt)) {
                Messages.ShowError("Wystąpił błąd w  Przypomnienie  [ Data Godz:Min ] - zapis pozycji nie został wykonany.", "Komunikat", true);
                return;
            }
            // A new object, not this.item, so any field the form does not cover goes to the
            // database as a new ArrayListAppointment holds it.
            ArrayListAppointment item = new ArrayListAppointment();
            item.Subject = subjectTextBox.Text;
            // A null lookup result stores an empty location; the other controls are used without a
            // null check.
            item.LocationValue = location ==null ? "" :location.Text;
            item.LabelValue = labelComboBox.SelectedIndex;
            // These parses repeat the checks above on the same text.
            if (DateTime.TryParse(startDatetimePicker.Text + " " + startHourComboBox.Text + ":" + startMinComboBox.Text + ":00", out dt))
                item.StartTime = dt;
            if (DateTime.TryParse(endDatetimePicker.Text + " " + endHourComboBox.Text + ":" + endMinComboBox.Text + ":00", out dt))
                item.EndTime = dt;
            // AllDay is stored only as a flag; start and end keep the times from the disabled
            // combos.
            item.AllDay = alldayeventcheckBox.Checked;
            item.MarkerValue = markerComboBox.SelectedIndex;
            item.Reminder =remindercheckBox.Checked;
            item.Content = content.Text;
            DateTime reminder_dt;
            // reminder_dt goes into the Tag and from there into remindertime. It is stored even
            // when Reminder is unchecked.
            DateTime.TryParse(reminderDatetimePicker.Text + " " + reminderHourComboBox.Text + ":" + reminderMinComboBox.Text + ":00", out reminder_dt);

            // First Tag: the current id0 tells WriteItemToTable whether to insert (0) or update.
            // The calendar and reminder time fields are the values it stores.
            item.Tag = id0.ToString() + ";";
            item.Tag = item.Tag.ToString() + id_se_terminarz0.ToString() + ";";
            item.Tag = item.Tag.ToString() + reminder_dt.ToString() + ";";

            // id0 and UniqueID take the returned id, which is the new sequence value after an
            // insert or the unchanged id after an update.
            id0 = (int)WriteItemToTable(item);
            item.UniqueID = (int)id0;
            // The Tag is rebuilt with the real id, in the layout ReadItemFromTable uses, so that
            // this object can later be edited or deleted by id.
            item.Tag = id0.ToString() + ";";
            item.Tag = item.Tag.ToString() + id_se_terminarz0.ToString() + ";";
            item.Tag = item.Tag.ToString() + reminder_dt.ToString() + ";";

            // this.item is replaced only when the schedule has an ArrayListDataProvider, and
            // button1_Click then adds the new object back in place of the removed one. Otherwise
            // this.item stays the appointment that was passed to EditItem.
            if (this.scheduleControl1.DataSource as ArrayListDataProvider != null) {
                this.item = item;
            }

            // Przypomnienie ?
            if (item.Reminder) {
                // Armed with the stamp WriteItemToTable has just written as savetime, so the check
                // in TimerTask matches until the row is saved again.
                StateObjClass myState = new StateObjClass();
                myState.TimerCanceled = false;
                myState.SomeValue = item.UniqueID;
                myState.item = item;
                myState.id = id0;
                myState.id_se_terminarz = id_se_terminarz0;
                myState.save_dt = save_dt0;

                // Same delay rule as in ReadItemFromTable, measured to reminder_dt. For example, a
                // reminder time 5 minutes in the past gives -300 seconds, so the timer fires after
                // 20 seconds.
                DateTime dt0 = DateTime.Now;
                double d0 = Math.Truncate((reminder_dt - dt0).TotalSeconds);
                int l;
                if (int.TryParse(d0.ToString(), out l) && l <= int.MaxValue / 1000) {
                    if (l < 0)
                        l = 20;
                    System.Threading.Timer myTimer =
                        new System.Threading.Timer(TimerFired, myState,  l * 1000, Timeout.Infinite);
                    myState.TimerReference = myTimer;
                }
            }       
        }

        /// <summary>
        /// Zapisuje pozycje terminarza do bazy i zwraca id pozycji
        /// </summary>
        private Int64 WriteItemToTable(ArrayListAppointment item) {
            // When the Tag is missing or a field does not parse, id 0 and calendar 0 are used, and
            // the reminder time defaults to DateTime.MinValue.
            Int64 id = 0;
            Int64 id_se_terminarz = 0;
            DateTime reminder_dt = DateTime.MinValue;
            // The save moment becomes savetime and stays in save_dt0, where SaveFormEdit picks it
            // up for the timer state.
            save_dt0 = DateTime.Now;
            if (item.Tag != null) {
                string s_id0 = item.Tag.ToString().Split(new Char[] { ';' })[0];
                if (!string.IsNullOrEmpty(s_id0)) {
                    if (!Int64.TryParse(s_id0, out id))
                        id = 0;
                }
                string s_id_se_terminarz0 = item.Tag.ToString().Split(new Char[] { ';' })[1];
                if (!string.IsNullOrEmpty(s_id_se_terminarz0)) {
                    if (!Int64.TryParse(s_id_se_terminarz0, out id_se_terminarz))
                        id_se_terminarz = 0;
                }
                string s_dta = item.Tag.ToString().Split(new Char[] { ';' })[2];
                if (!string.IsNullOrEmpty(s_dta)) {

                    if (!DateTime.TryParse(s_dta, out reminder_dt))
                        reminder_dt = DateTime.MinValue;
                }
            } 
            Int64 i;
            DbFactory.SC_begin();
            // With no row id yet, the method takes the next value of se_terminarz_poz_id_seq and
            // inserts with that id explicitly; otherwise it updates the row with this id.
            if (id == 0) {
                IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('se_terminarz_poz_id_seq')");

                    try {
                        IDataReader dr = null;
                        try {
                            dr = cmd.ExecuteReader();
                            if (dr.Read()) {
                                if (Int64.TryParse(dr[0].ToString(), out i))
                                    id = i;
                            }
                        } catch (Exception ex) {
                            Messages.ShowError(ex.Message, "Błąd przy czytaniu se_terminarz_poz_id_seq", true);
                        } finally {
                            cmd.Parameters.Clear();
                            if (dr != null)
                                dr.Dispose();
                        }
                    } finally {
                        if (cmd != null)
                            cmd.Dispose();
                    }


                // Each parameter name must match a :name placeholder. Both the INSERT and the
                // UPDATE bind the same 22 values, with remindertime taken from the Tag and
                // savetime from save_dt0.
                cmd = DbFactory.GetCommand("INSERT INTO se_terminarz_poz ("+
                "id, id_se_terminarz, subject, locationvalue, starttime, endtime, content, priority, "+
                "allday, blocked, dirty, notifyonoveride, labelvalue, markervalue, recurrencerule, recurrenceruleid, "+
                "reminder, remindervalue, customtooltip, owner, remindertime, savetime) "+
                "VALUES("+
                ":id, :id_se_terminarz, :subject, :locationvalue, :starttime, :endtime, :content, :priority, "+
                ":allday, :blocked, :dirty, :notifyonoveride, :labelvalue, :markervalue, :recurrencerule, :recurrenceruleid, "+
                ":reminder, :remindervalue, :customtooltip, :owner, :remindertime, :savetime)");
                try {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_se_terminarz", id_se_terminarz));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("subject", item.Subject));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("locationvalue", item.LocationValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("starttime", item.StartTime));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("endtime", item.EndTime));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("content", item.Content));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("priority", item.Priority));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("allday", item.AllDay));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("blocked", item.Blocked));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("dirty", item.Dirty));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("notifyonoveride", item.NotifyOnOveride));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("labelvalue", item.LabelValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("markervalue", item.MarkerValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("recurrencerule", item.RecurrenceRule));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("recurrenceruleid", item.RecurrenceRuleID));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("reminder", item.Reminder));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("remindervalue", item.ReminderValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("customtooltip", item.CustomToolTip));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("owner", item.Owner));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("remindertime", reminder_dt));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("savetime", save_dt0));

                    try {
                        // A failed insert is reported, and the id is still returned to the caller.
                        cmd.ExecuteNonQuery();
                    } catch (Exception ex) {
                        Messages.ShowError(ex.Message, "Błąd przy INSERT se_terminarz_poz", true);
                    } finally {
                        cmd.Parameters.Clear();
                    }
                } finally {
                    if (cmd != null)
                        cmd.Dispose();
                }
            } else {
                // Every column is updated, including id_se_terminarz, so saving an item writes the
                // calendar named in its Tag.
                IDbCommand cmd = DbFactory.GetCommand("UPDATE se_terminarz_poz SET "+
                "id_se_terminarz=:id_se_terminarz, subject=:subject, locationvalue=:locationvalue, starttime=:starttime, endtime=:endtime, content=:content, priority=:priority, "+
                "allday=:allday, blocked=:blocked, dirty=:dirty, notifyonoveride=:notifyonoveride, labelvalue=:labelvalue, markervalue=:markervalue, recurrencerule=:recurrencerule, recurrenceruleid=:recurrenceruleid, "+
                "reminder=:reminder, remindervalue=:remindervalue, customtooltip=:customtooltip, owner=:owner, remindertime=:remindertime, savetime=:savetime "+
                "WHERE id=:id");
                try {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", id));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_se_terminarz", id_se_terminarz));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("subject", item.Subject));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("locationvalue", item.LocationValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("starttime", item.StartTime));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("endtime", item.EndTime));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("content", item.Content));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("priority", item.Priority));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("allday", item.AllDay));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("blocked", item.Blocked));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("dirty", item.Dirty));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("notifyonoveride", item.NotifyOnOveride));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("labelvalue", item.LabelValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("markervalue", item.MarkerValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("recurrencerule", item.RecurrenceRule));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("recurrenceruleid", item.RecurrenceRuleID));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("reminder", item.Reminder));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("remindervalue", item.ReminderValue));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("customtooltip", item.CustomToolTip));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("owner", item.Owner));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("remindertime", reminder_dt));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("savetime", save_dt0));

                    try {
                        cmd.ExecuteNonQuery();
                    } catch (Exception ex) {
                        Messages.ShowError(ex.Message, "Błąd przy UPDATE se_terminarz_poz", true);
                    } finally {
                        cmd.Parameters.Clear();
                    }
                } finally {
                    if (cmd != null)
                        cmd.Dispose();
                }
            }
            DbFactory.SC_end();
            return id;
        }

        /// <summary>
        /// Komponenty w fomrze edycji
        /// </summary>
        private Form EditComponent() {

            // A new form is built on every call, and closing it re-enables this panel through
            // formEdit_Closing.
            Form formEdit = new Form();
            
            formEdit.Name = "formEdit";
            formEdit.Text = "Edycja pozycji";
            formEdit.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            formEdit.Bounds = new Rectangle(150, 150, 700, 550);
            formEdit.StartPosition = FormStartPosition.CenterScreen;
            formEdit.Closing += new CancelEventHandler(formEdit_Closing);
            formEdit.TopMost = true;

            // The split container holds the field picture box in its upper panel and the multiline
            // content box in its lower panel.
            this.panel = new MySplitContainer();
            this.panel.Name = "panel";
            this.panel.Panel1.Visible = true;
            this.panel.Panel2.Visible = true;
            this.panel.Orientation = Orientation.Horizontal;
            this.panel.Panel1Collapsed = false;
            this.panel.Panel2Collapsed = false;
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Panel1MinSize = 230;
            this.panel.Panel2MinSize = 95;
            this.panel.SplitterDistance = 79;
            this.panel.SplitterIncrement = 10;
            this.panel.SplitterWidth = 4;
            this.panel.TabIndex = 0;
            formEdit.Controls.Add(this.panel);
            // All field labels and inputs are placed on this picture box at fixed pixel positions.
            this.pictureBox = new MyPictureBox(new PanelParams(),formEdit);
            this.pictureBox.Name = "picturebox";
            this.panel.Panel1.Controls.Add(this.pictureBox);


            this.toolStrip = new ToolStrip();

            this.button1 = new ToolStripButton("Zapisz i zamknij");
            this.button2 = new ToolStripButton("Anuluj");
            this.button3 = new ToolStripButton("Kasuj");

            

            // Each button carries the form in its Tag; the click handlers close that form and do
            // nothing when the Tag is null.
            this.button1.Tag = formEdit;
            this.button2.Tag = formEdit;
            this.button3.Tag = formEdit;


            this.mySeparator1 = new ToolStripSeparator();

            this.mySeparator2 = new ToolStripSeparator();

            this.mySeparator3 = new ToolStripSeparator();

            // ColumnParams gives each MyLabelBox its position and size within the picture box.
            ColumnParams cp = new ColumnParams();
            cp.X = 20;
            cp.Y = 30;
            cp.Width = 650;
            cp.Height = 22;
            this.label1 = new MyLabelBox(cp,this.pictureBox);
            this.label1.Text = "Temat";
            // SaveFormEdit finds these controls by Name, so the Names must stay as they are.
            this.subjectTextBox = new TextBox();
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Location = new Point(70, 28);
            this.subjectTextBox.Size = new Size(585, 25);
            this.pictureBox.Controls.Add(this.subjectTextBox);
            this.pictureBox.Controls.Add(this.label1);

            cp = new ColumnParams();
            cp.X = 20;
            cp.Y = 60;
            cp.Width = 390;
            cp.Height = 22;
            this.label2 = new MyLabelBox(cp,this.pictureBox);
            this.label2.Text = "Adres";
            this.location =new System.Windows.Forms.TextBox();
            this.location.Location = new System.Drawing.Point(70, 58);
            this.location.Size = new System.Drawing.Size(325, 25);
            this.location.Text = "";
            this.pictureBox.Controls.Add(this.location);
            this.pictureBox.Controls.Add(this.label2);


            cp = new ColumnParams();
            cp.X = 420;
            cp.Y = 60;
            cp.Width = 250;
            cp.Height = 22;
            this.label3 = new MyLabelBox(cp,this.pictureBox);
            this.label3.Text = "Status";
            this.labelComboBox = new MyColorComboBox();
            this.labelComboBox.Name = "labelComboBox";
            this.labelComboBox.Location = new System.Drawing.Point(470, 58);
            this.labelComboBox.Size = new System.Drawing.Size(185, 25);
            this.labelComboBox.Items.Clear();
            // Nine status items, indexes 0..8, matching the stored LabelValue.
            for (int i = 0; i < 9; i++) {
                this.labelComboBox.Items.Add(new MyColorComboBox.ColorItem(i, MyColorComboBox.ColorOf(i,1), 1));
            }
            this.pictureBox.Controls.Add(this.labelComboBox);
            this.pictureBox.Controls.Add(this.label3);


            cp = new ColumnParams();
            cp.X = 20;
            cp.Y = 90;
            cp.Width = 290;
            cp.Height = 22;
            this.label4 = new MyLabelBox(cp,this.pictureBox);
            this.label4.Text = "Od ";
            this.startDatetimePicker = new DateTimePicker();
            this.startDatetimePicker.Name = "startDatetimePicker";
            this.startDatetimePicker.Location = new Point(70, 88);
            this.startDatetimePicker.Size = new Size(100, 25);
            this.startDatetimePicker.Format = DateTimePickerFormat.Short;
            this.startHourComboBox = new ComboBox();
            this.startHourComboBox.Name = "startHourComboBox";
            this.startHourComboBox.Location = new Point(180, 88);
            this.startHourComboBox.Size = new Size(50, 25);
            this.startHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.startHourComboBox.FlatStyle = FlatStyle.Flat;
            // Taking i from 100 to 123 and cutting the first digit gives the zero-padded
            // "00".."23", the form that EditItem searches for.
            for (int i = 100; i < 124; i++) {
                this.startHourComboBox.Items.Add(i.ToString().Substring(1));
            }
            this.startMinComboBox = new ComboBox();
            this.startMinComboBox.Name = "startMinComboBox";
            this.startMinComboBox.Location = new Point(240, 88);
            this.startMinComboBox.Size = new Size(50, 25);
            this.startMinComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.startMinComboBox.FlatStyle = FlatStyle.Flat;
            // Five-minute steps only; EditItem falls back to "00" for any other minute.
            this.startMinComboBox.Items.Add("00");
            this.startMinComboBox.Items.Add("05");
            this.startMinComboBox.Items.Add("10");
            this.startMinComboBox.Items.Add("15");
            this.startMinComboBox.Items.Add("20");
            this.startMinComboBox.Items.Add("25");
            this.startMinComboBox.Items.Add("30");
            this.startMinComboBox.Items.Add("35");
            this.startMinComboBox.Items.Add("40");
            this.startMinComboBox.Items.Add("45");
            this.startMinComboBox.Items.Add("50");
            this.startMinComboBox.Items.Add("55");
            this.pictureBox.Controls.Add(this.startDatetimePicker);
            this.pictureBox.Controls.Add(this.startHourComboBox);
            this.pictureBox.Controls.Add(this.startMinComboBox);
            this.pictureBox.Controls.Add(this.label4);

            cp = new ColumnParams();
            cp.X = 20;
            cp.Y = 120;
            cp.Width = 290;
            cp.Height = 22;
            this.label5 = new MyLabelBox(cp,this.pictureBox);
            this.label5.Text = "Do ";
            this.endDatetimePicker = new DateTimePicker();
            this.endDatetimePicker.Name = "endDatetimePicker";
            this.endDatetimePicker.Location = new Point(70, 118);
            this.endDatetimePicker.Size = new Size(100, 25);
            this.endDatetimePicker.Format = DateTimePickerFormat.Short;
            this.endHourComboBox = new ComboBox();
            this.endHourComboBox.Name = "endHourComboBox";
            this.endHourComboBox.Location = new Point(180, 118);
            this.endHourComboBox.Size = new Size(50, 25);
            this.endHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.endHourComboBox.FlatStyle = FlatStyle.Flat;
            for (int i = 100; i < 124; i++) {
                this.endHourComboBox.Items.Add(i.ToString().Substring(1));
            }
            this.endMinComboBox = new ComboBox();
            this.endMinComboBox.Name = "endMinComboBox";
            this.endMinComboBox.Location = new Point(240, 118);
            this.endMinComboBox.Size = new Size(50, 25);
            this.endMinComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.endMinComboBox.FlatStyle = FlatStyle.Flat;
            this.endMinComboBox.Items.Add("00");
            this.endMinComboBox.Items.Add("05");
            this.endMinComboBox.Items.Add("10");
            this.endMinComboBox.Items.Add("15");
            this.endMinComboBox.Items.Add("20");
            this.endMinComboBox.Items.Add("25");
            this.endMinComboBox.Items.Add("30");
            this.endMinComboBox.Items.Add("35");
            this.endMinComboBox.Items.Add("40");
            this.endMinComboBox.Items.Add("45");
            this.endMinComboBox.Items.Add("50");
            this.endMinComboBox.Items.Add("55");
            this.pictureBox.Controls.Add(this.endDatetimePicker);
            this.pictureBox.Controls.Add(this.endHourComboBox);
            this.pictureBox.Controls.Add(this.endMinComboBox);
            this.pictureBox.Controls.Add(this.label5);

            // Toggling this box enables or disables the four start and end time combos through
            // alldayeventcheckBox_CheckedChanged.
            this.alldayeventcheckBox = new CheckBox();
            this.alldayeventcheckBox.Name = "alldayeventcheckBox";
            this.alldayeventcheckBox.Text = "Czyności całodniowe";
            this.alldayeventcheckBox.Location = new Point(320, 104);
            this.alldayeventcheckBox.Size = new Size(220, 25);
            this.alldayeventcheckBox.Font = new Font("Tahoma", (float)9, FontStyle.Regular);
            this.alldayeventcheckBox.CheckedChanged += new EventHandler(alldayeventcheckBox_CheckedChanged);
            this.pictureBox.Controls.Add(this.alldayeventcheckBox);


            // Only this checkbox decides whether SaveFormEdit arms a reminder; the reminder date
            // and time are saved either way.
            this.remindercheckBox = new CheckBox();
            this.remindercheckBox.Name = "remindercheckBox";
            this.remindercheckBox.Text = "Przypomnienie ";
            this.remindercheckBox.Location = new Point(25, 148);
            this.remindercheckBox.Size = new Size(160, 25);
            this.remindercheckBox.Font = new Font("Tahoma", (float)9, FontStyle.Regular);
            this.pictureBox.Controls.Add(this.remindercheckBox);

            this.reminderDatetimePicker = new DateTimePicker();
            this.reminderDatetimePicker.Name = "reminderDatetimePicker";
            this.reminderDatetimePicker.Location = new Point(70, 178);
            this.reminderDatetimePicker.Size = new Size(100, 25);
            this.reminderDatetimePicker.Format = DateTimePickerFormat.Short;
            this.reminderHourComboBox = new ComboBox();
            this.reminderHourComboBox.Name = "reminderHourComboBox";
            this.reminderHourComboBox.Location = new Point(180, 178);
            this.reminderHourComboBox.Size = new Size(50, 25);
            this.reminderHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.reminderHourComboBox.FlatStyle = FlatStyle.Flat;
            for (int i = 100; i < 124; i++) {
                this.reminderHourComboBox.Items.Add(i.ToString().Substring(1));
            }
            this.reminderMinComboBox = new ComboBox();
            this.reminderMinComboBox.Name = "reminderMinComboBox";
            this.reminderMinComboBox.Location = new Point(240, 178);
            this.reminderMinComboBox.Size = new Size(50, 25);
            this.reminderMinComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.reminderMinComboBox.FlatStyle = FlatStyle.Flat;
            this.reminderMinComboBox.Items.Add("00");
            this.reminderMinComboBox.Items.Add("05");
            this.reminderMinComboBox.Items.Add("10");
            this.reminderMinComboBox.Items.Add("15");
            this.reminderMinComboBox.Items.Add("20");
            this.reminderMinComboBox.Items.Add("25");
            this.reminderMinComboBox.Items.Add("30");
            this.reminderMinComboBox.Items.Add("35");
            this.reminderMinComboBox.Items.Add("40");
            this.reminderMinComboBox.Items.Add("45");
            this.reminderMinComboBox.Items.Add("50");
            this.reminderMinComboBox.Items.Add("55");
            this.pictureBox.Controls.Add(this.reminderDatetimePicker);
            this.pictureBox.Controls.Add(this.reminderHourComboBox);
            this.pictureBox.Controls.Add(this.reminderMinComboBox);


            cp = new ColumnParams();
            cp.X = 420;
            cp.Y = 150;
            cp.Width = 250;
            cp.Height = 22;
            this.label6 = new MyLabelBox(cp,this.pictureBox);
            this.label6.Text = "Stan";
            this.markerComboBox = new MyColorComboBox();
            this.markerComboBox.Name = "markerComboBox";
            this.markerComboBox.Location = new Point(470, 148);
            this.markerComboBox.Size = new Size(185, 25);
            this.markerComboBox.Items.Clear();
            // Four state items, indexes 0..3, matching the stored MarkerValue.
            for (int i = 0; i < 4; i++) {
                this.markerComboBox.Items.Add(new MyColorComboBox.ColorItem(i, MyColorComboBox.ColorOf(i,2), 2));
            }
            this.pictureBox.Controls.Add(this.markerComboBox);
            this.pictureBox.Controls.Add(this.label6);
           

            // The separators are created again here with a size, and these instances are the ones
            // put on the tool strip.
            this.mySeparator1 = new ToolStripSeparator();
            this.mySeparator1.Size = new Size(16, 25);
            

            this.mySeparator2 = new ToolStripSeparator();
            this.mySeparator2.Size = new Size(16, 25);
            

            this.mySeparator3 = new ToolStripSeparator();
            this.mySeparator3.Size = new Size(16, 25);
            
            this.SuspendLayout();
            // The handlers are attached on every build, each to a freshly created button.
            this.button1.Click += new EventHandler(button1_Click);
            this.button2.Click += new EventHandler(button2_Click);
            this.button3.Click += new EventHandler(button3_Click);

            this.toolStrip.Dock = DockStyle.Top;
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.mySeparator1,this.button1,this.mySeparator2,this.button2,  this.mySeparator3, this.button3 });
            
            formEdit.Controls.Add(this.toolStrip);

            // Lets pending window messages be processed before the form is raised to the front.
            Application.DoEvents();
            
            formEdit.TopMost = true;
            formEdit.BringToFront();

            this.ResumeLayout(false);

            // The content box is added last and fills the split container's lower panel.
            this.content = new System.Windows.Forms.TextBox();
            this.content.Name = "content";
            this.content.Multiline = true;
            this.content.Font = new System.Drawing.Font("Tahoma", (float)9, FontStyle.Regular);
            this.content.Dock = DockStyle.Fill;
            this.panel.Panel2.Controls.Add(this.content);
            return formEdit;
        }

        /// <summary>
        /// Event wywoływany po pokazaniu okna alarmowego
        /// </summary>
        private void AlertWindow_Shown(object sender, EventArgs e) {
            scheduleControl1.AlertWindow.Grid[0, 1].Text = "Temat";
            scheduleControl1.AlertWindow.Grid[0, 2].Text = "Czas";
        }

        private void buttonDismissAll_Click(object sender, EventArgs e) {
            scheduleControl1.AlertWindow.ResetAlertWindow();
        }

        private void buttonDismiss_Click(object sender, EventArgs e) 
        {
            String timeAppointment = scheduleControl1.AlertWindow.labelTime.Text;
            String subjectAppointment = scheduleControl1.AlertWindow.labelSubject.Text;
        }

        private void OffSetSampleData(ArrayListDataProvider scheduleProvider) {
            if (scheduleProvider.MasterList.Count > 0 &&
                scheduleProvider.MasterList[0].StartTime.Date == new DateTime(2006, 11, 3)) {
                int offsetDays = (DateTime.Now - new DateTime(2006, 11, 15)).Days;

                foreach (ScheduleAppointment item in scheduleProvider.MasterList) {
                    item.StartTime = item.StartTime.AddDays(offsetDays);
                    item.EndTime = item.EndTime.AddDays(offsetDays);
                }
                scheduleProvider.MasterList.SortStartTime();
            }
        }

        #region IEdenControl Members

        /// <summary>
        /// Drops the Panel reference on disposal, before the base Panel disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) { Panel = null; }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Child controls are not taken in: the method body is empty.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb) {
        }

        /// <summary>
        /// The explicit IEdenControl members forward straight to the Control base.
        /// </summary>
        string IEdenControl.Name {
            get { return base.Name; }
            set { base.Name = value; }
        }

        bool IEdenControl.Enabled {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        bool IEdenControl.Visible {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        /// <summary>
        /// Null when this control is not on a form, or when its form is not a MyForm.
        /// </summary>
        public MyForm MyForm { get { return this.FindForm() as MyForm; } }
        #endregion IEdenControl Members

        /// <summary>
        /// Delete clicks in the schedule are cancelled. Deleting goes through the edit form's
        /// delete button, which also removes the database row.
        /// </summary>
        void scheduleControl1_ScheduleAppointmentClick(object sender, ScheduleAppointmentClickEventArgs e) {
            if (e.ClickType == ScheduleAppointmentClickType.Delete) 
                e.Cancel = true;
        }
        #region EventsOperator

        /// <summary>
        /// Runs on every close of the edit form, whichever button or window action closes it.
        /// </summary>
        void formEdit_Closing(object sender, CancelEventArgs e) {
            this.Enabled = true;
        }
        /// <summary>
        /// EditItem also calls this directly after it sets the Checked value.
        /// </summary>
        void alldayeventcheckBox_CheckedChanged(object sender, EventArgs e) {
            if (this.alldayeventcheckBox.Checked) {
                this.startHourComboBox.Enabled = false;
                this.startMinComboBox.Enabled = false;
                this.endHourComboBox.Enabled = false;
                this.endMinComboBox.Enabled = false;
            } else {
                this.startHourComboBox.Enabled = true;
                this.startMinComboBox.Enabled = true;
                this.endHourComboBox.Enabled = true;
                this.endMinComboBox.Enabled = true;
            }
        }
        /// <summary>
        /// Save: removes the edited appointment from the provider, saves the form, and adds
        /// this.item back. When a provider exists, SaveFormEdit has already replaced this.item with
        /// the saved copy. If validation in SaveFormEdit fails, the old appointment is added back
        /// unchanged and the form still closes.
        /// </summary>
        void button1_Click(object sender, EventArgs e) {
            if (((ToolStripItem)sender).Tag != null) {
                // Null in the user-name path, where only the database write happens.
                ArrayListDataProvider scheduleProvider = this.scheduleControl1.DataSource as ArrayListDataProvider;
                if (scheduleProvider != null)
                    scheduleProvider.RemoveItem(this.item);
                this.SaveFormEdit((Form)((ToolStripItem)sender).Tag);
                if (scheduleProvider != null) {
                    scheduleProvider.AddItem(this.item);
                    this.scheduleControl1.DataSource.IsDirty = true;
                    try {
                        // Switching to the current view type redraws the schedule with the changed
                        // list; any exception from the switch is ignored.
                        this.scheduleControl1.PerformSwitchToScheduleViewTypeClick(this.scheduleControl1.ScheduleType);
                    } catch(Exception) {
                    }
                    Application.DoEvents();
                }
                ((Form)((ToolStripItem)sender).Tag).Close();
            }
        }
        /// <summary>
        /// Cancel closes the form with nothing written.
        /// </summary>
        void button2_Click(object sender, EventArgs e) {
            if (((ToolStripItem)sender).Tag != null) {
                ((Form)((ToolStripItem)sender).Tag).Close();
            }
        }
        /// <summary>
        /// Delete: needs a Tag with a numeric row id. An appointment without one is not deleted,
        /// and the form just closes. The row is deleted from se_terminarz_poz before the item
        /// leaves the provider.
        /// </summary>
        void button3_Click(object sender, EventArgs e) {
           if (((ToolStripItem)sender).Tag != null) {
                ArrayListDataProvider scheduleProvider = this.scheduleControl1.DataSource as ArrayListDataProvider;

                // With no ArrayListDataProvider, as in the user-name path, nothing is deleted.
                if (scheduleProvider != null) {
                    if (this.item.Tag != null) {
                        string s_id0 = this.item.Tag.ToString().Split(new Char[] { ';' })[0];
                        Int64 i_id0;
                        if (!string.IsNullOrEmpty(s_id0) && Int64.TryParse(s_id0, out i_id0)) {

                            DbFactory.SC_begin();
                            using (IDbCommand cmd = DbFactory.GetCommand(" delete from se_terminarz_poz where id=:id")) {
                                cmd.Parameters.Add(DbFactory.GetDataParameter("id", i_id0));
                                try {
                                    cmd.ExecuteNonQuery();
                                } catch (Exception ex) {
                                    Messages.ShowError(ex.Message, "Błąd przy UPDATE se_terminarz_poz", true);
                                } finally {
                                    cmd.Parameters.Clear();
                                }
                            }
                            DbFactory.SC_end();

                            // The provider entry is removed even if the delete failed, because the
                            // error is only reported.
                            scheduleProvider.RemoveItem(this.item);
                            this.scheduleControl1.DataSource.IsDirty = true;
                            try {
                                this.scheduleControl1.PerformSwitchToScheduleViewTypeClick(this.scheduleControl1.ScheduleType);
                            } catch (Exception) {
                            }
                            Application.DoEvents();
                        }
                    }
                }
                ((Form)((ToolStripItem)sender).Tag).Close();
            }
        }
        #endregion EventsOperator
    }
}
