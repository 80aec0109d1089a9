// Stand-in for Syncfusion's schedule (appointments, list data provider, schedule control), written
// from Eden's callers. The control lists the appointments of the shown day/week/month beside a
// month calendar; a double click asks ShowingAppointmentForm to edit an appointment.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Schedule
{
    /// <summary>
    /// Keeps appointments in a list held by ArrayListDataProvider, and ScheduleControl shows in a
    /// ListView those that overlap the period around the month calendar's selected date. That
    /// period is the day, the five days or seven days from that week's Monday, or the calendar
    /// month. The list is rebuilt whenever the date, the data source or the view type is set, on
    /// Refresh, and after ShowingAppointmentForm returns; a provider other than
    /// ArrayListDataProvider leaves the list empty. A double click raises ShowingAppointmentForm
    /// with the selected appointment, or with a new one from 8 to 9 on the selected day. The Delete
    /// key raises a cancellable Delete ScheduleAppointmentClick and removes the appointment unless
    /// that event is cancelled. Clicks on a row raise LeftClick or RightClick events.
    /// </summary>
    public enum SaveOnCloseBehavior { PromptBeforeSave, SaveNoPrompt, Discard }

    public class ScheduleAppointment
    {
        public DateTime StartTime { get; set; } = DateTime.Now;
        public DateTime EndTime { get; set; } = DateTime.Now.AddHours(1);
        public string Subject { get; set; } = "";
        public string Content { get; set; } = "";
        public string LocationValue { get; set; } = "";
        public bool AllDay { get; set; }
        public bool Reminder { get; set; }
        public int ReminderValue { get; set; }
        public int LabelValue { get; set; }
        public int MarkerValue { get; set; }
        public int Owner { get; set; }
        public int Priority { get; set; }
        public int UniqueID { get; set; }
        public string RecurrenceRule { get; set; } = "";
        public int RecurrenceRuleID { get; set; }
        public bool Blocked { get; set; }
        public bool Dirty { get; set; }
        public bool NotifyOnOveride { get; set; }
        public string CustomToolTip { get; set; } = "";
        public object Tag { get; set; }
    }

    public class ArrayListAppointment : ScheduleAppointment { }

    public class ScheduleAppointmentList : List<ScheduleAppointment>
    {
        public void SortStartTime() => Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
    }

    public class ArrayListAppointmentList : ScheduleAppointmentList { }

    public class ScheduleDataProvider
    {
        public bool IsDirty { get; set; }
        public SaveOnCloseBehavior SaveOnCloseBehaviorAction { get; set; }
    }

    /// <summary>Appointments kept in a list.</summary>
    public class ArrayListDataProvider : ScheduleDataProvider
    {
        public string FileName { get; set; }
        public ScheduleAppointmentList MasterList { get; set; } = new ArrayListAppointmentList();
        public void AddItem(ScheduleAppointment item) { MasterList.Add(item); IsDirty = true; }
        public void RemoveItem(ScheduleAppointment item) { MasterList.Remove(item); IsDirty = true; }
    }
}

namespace Syncfusion.Windows.Forms.Schedule
{
    public enum ScheduleViewType { Day, WorkWeek, Week, Month, Custom }
    public enum CalendarNavigationPanelPosition { Left, Right }
    public enum ScheduleAppointmentClickType { LeftClick, RightClick, DoubleClick, Delete }

    public class ScheduleAppointmentClickEventArgs : CancelEventArgs
    {
        public ScheduleAppointmentClickEventArgs(ScheduleAppointmentClickType type, DateTime when, ScheduleAppointment item) { ClickType = type; ClickDateTime = when; Item = item; }
        public ScheduleAppointmentClickType ClickType { get; }
        public DateTime ClickDateTime { get; }
        public ScheduleAppointment Item { get; }
    }
    public delegate void ScheduleAppointmentClickEventHandler(object sender, ScheduleAppointmentClickEventArgs e);

    public class ShowingAppointFormEventArgs : CancelEventArgs
    {
        public ShowingAppointFormEventArgs(ScheduleAppointment item) { Item = item; }
        public ScheduleAppointment Item { get; }
    }
    public delegate void ShowingAppointmentFormHandler(object sender, ShowingAppointFormEventArgs e);

    public class ScheduleAppearance
    {
        public GridVisualStyles VisualStyle { get; set; }
        public bool Hours24 { get; set; }
        public bool MonthShowFullWeek { get; set; }
        public DayOfWeek NavigationCalendarStartDayOfWeek { get; set; } = DayOfWeek.Monday;
        public bool ScheduleAppointmentTipsEnabled { get; set; } = true;
    }

    public class ScheduleCalendar : MonthCalendar
    {
        public DateTime DateValue { get => SelectionStart; set => SetDate(value); }
        public DateTime Today { get => TodayDate; set => TodayDate = value; }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
    }

    /// <summary>Lists due reminders.</summary>
    public class ScheduleAlertWindow : Form
    {
        public ScheduleAlertWindow() { Grid = new GridControl { Dock = DockStyle.Fill }; Grid.Model.ColCount = 2; Controls.Add(Grid); labelTime = new Label(); labelSubject = new Label(); }
        public GridControl Grid { get; }
        public Label labelTime;
        public Label labelSubject;
        public void ResetAlertWindow() { Grid.Model.RowCount = 0; Hide(); }
    }

    /// <summary>Shows the appointments of the chosen period next to a month calendar.</summary>
    public class ScheduleControl : UserControl
    {
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        ScheduleDataProvider dataSource;
        ScheduleViewType scheduleType = ScheduleViewType.Month;

        public ScheduleControl()
        {
            Calendar = new ScheduleCalendar { Dock = DockStyle.Fill };
            NavigationPanel = new Panel { Dock = DockStyle.Right, Width = Calendar.Width + 4 };
            NavigationPanel.Controls.Add(Calendar);
            list.Columns.Add("Od", 130); list.Columns.Add("Do", 130); list.Columns.Add("Temat", 300);
            Controls.Add(list); Controls.Add(NavigationPanel);
            Calendar.DateChanged += (s, e) => RefreshList();
            list.DoubleClick += (s, e) => ShowForm(list.SelectedItems.Count > 0 ? (ScheduleAppointment)list.SelectedItems[0].Tag : new ArrayListAppointment { StartTime = Calendar.SelectionStart.Date.AddHours(8), EndTime = Calendar.SelectionStart.Date.AddHours(9) });
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Delete || list.SelectedItems.Count == 0 || !(dataSource is ArrayListDataProvider p)) return;
                var item = (ScheduleAppointment)list.SelectedItems[0].Tag;
                var a = new ScheduleAppointmentClickEventArgs(ScheduleAppointmentClickType.Delete, item.StartTime, item);
                ScheduleAppointmentClick?.Invoke(this, a);
                if (!a.Cancel) { p.RemoveItem(item); RefreshList(); }
            };
            list.MouseClick += (s, e) =>
            {
                var hit = list.GetItemAt(e.X, e.Y); if (hit == null) return;
                var item = (ScheduleAppointment)hit.Tag;
                ScheduleAppointmentClick?.Invoke(this, new ScheduleAppointmentClickEventArgs(e.Button == MouseButtons.Right ? ScheduleAppointmentClickType.RightClick : ScheduleAppointmentClickType.LeftClick, item.StartTime, item));
            };
        }

        public ScheduleCalendar Calendar { get; }
        public Panel NavigationPanel { get; }
        public ScheduleAlertWindow AlertWindow { get; } = new ScheduleAlertWindow();
        public ScheduleAppearance Appearance { get; } = new ScheduleAppearance();
        public bool AllowAdjustAppointmentsWithMouse { get; set; }
        public bool EnableAlerts { get; set; }
        public bool NavigationPanelFillWithCalendar { get; set; }
        public CalendarNavigationPanelPosition NavigationPanelPosition { get => NavigationPanel.Dock == DockStyle.Left ? CalendarNavigationPanelPosition.Left : CalendarNavigationPanelPosition.Right; set => NavigationPanel.Dock = value == CalendarNavigationPanelPosition.Left ? DockStyle.Left : DockStyle.Right; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public ScheduleDataProvider DataSource { get => dataSource; set { dataSource = value; RefreshList(); } }
        public ScheduleViewType ScheduleType { get => scheduleType; set { scheduleType = value; RefreshList(); } }

        public event ScheduleAppointmentClickEventHandler ScheduleAppointmentClick;
        public event ShowingAppointmentFormHandler ShowingAppointmentForm;

        public void PerformSwitchToScheduleViewTypeClick(ScheduleViewType type) => ScheduleType = type;

        public ContextMenu DefaultWindowsFormsContextMenu() => new ContextMenu();

        void ShowForm(ScheduleAppointment item)
        {
            var e = new ShowingAppointFormEventArgs(item);
            ShowingAppointmentForm?.Invoke(this, e);
            RefreshList();
        }

        /// <summary>The first and last day of the period the view shows around the calendar's date.</summary>
        (DateTime, DateTime) Period()
        {
            var d = Calendar.SelectionStart.Date;
            switch (scheduleType)
            {
                case ScheduleViewType.Day: return (d, d.AddDays(1));
                case ScheduleViewType.WorkWeek: { var m = d.AddDays(-(((int)d.DayOfWeek + 6) % 7)); return (m, m.AddDays(5)); }
                case ScheduleViewType.Week: { var m = d.AddDays(-(((int)d.DayOfWeek + 6) % 7)); return (m, m.AddDays(7)); }
                default: { var m = new DateTime(d.Year, d.Month, 1); return (m, m.AddMonths(1)); }
            }
        }

        public override void Refresh() { RefreshList(); base.Refresh(); }

        void RefreshList()
        {
            list.BeginUpdate();
            list.Items.Clear();
            if (dataSource is ArrayListDataProvider p)
            {
                var (from, to) = Period();
                foreach (var a in p.MasterList.Where(a => a.StartTime < to && a.EndTime >= from).OrderBy(a => a.StartTime))
                {
                    var fmt = Appearance.Hours24 ? "yyyy-MM-dd HH:mm" : "g";
                    list.Items.Add(new ListViewItem(new[] { a.StartTime.ToString(fmt, Culture), a.EndTime.ToString(fmt, Culture), a.Subject }) { Tag = a, ToolTipText = a.CustomToolTip });
                }
            }
            list.EndUpdate();
        }
    }
}
