/*
 * Shows one calendar's entries from table se_terminarz_poz in a Syncfusion ScheduleControl and
 * writes edits back to that table. A constructor loads the rows into an ArrayListDataProvider with
 * ReadItemFromTable and binds it to the control. When the control is about to show its appointment
 * form, the request is redirected to EditItem, which fills a separate editor form built by
 * EditComponent. Saving in the editor updates the provider and marks it dirty. On closing,
 * CheckAndSaveIfNeeded calls WriteItemToTable to insert, update and delete rows. The loaded ids in
 * listId and the item being edited are the state these steps share.
 */
#region


using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Schedule;
using Label = Eden.Src.Gui.Controls.Edit.MyLabelBox;
using TextBox = System.Windows.Forms.TextBox;

#endregion

namespace Eden.Src
{
	/// <summary>
	/// Main calendar window; while the editor form is open this window is disabled and no longer
	/// kept on top.
	/// </summary>
	public class MySchedule : Form
	{
		#region Fields

		/// <summary>
		/// Ids of the rows loaded by ReadItemFromTable. WriteItemToTable removes each id that is
		/// still in the provider, so whatever remains is deleted from the table.
		/// </summary>
		private readonly List<long> listId = new List<long>();
		/// <summary>
		/// When true, ShowingAppointmentForm lets the control show its own appointment form instead
		/// of the editor built here.
		/// </summary>
		private bool b_demo = true;
		/// <summary>
		/// True when the editor form must be (re)built before the next edit. EditItem clears it and
		/// formEdit_Closing sets it again.
		/// </summary>
		private bool b_InitForm = true;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripSeparator toolStripSeparatorB1;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparatorB2;
		private ToolStripButton toolStripButton3;
		private ToolStripSeparator toolStripSeparatorB3;
		private ToolStripButton toolStripButton4;
		private ToolStripSeparator toolStripSeparatorB4;
		private MyToolStripComboBox toolStripCombobox1;
		private ToolStripSeparator toolStripSeparatorB5;
		private ScheduleControl scheduleControl1;
		private System.ComponentModel.IContainer components;
		private readonly MyControlPanel controlPanel;
		/// <summary>
		/// Value bound to :id_se_terminarz when reading, and written into every inserted or updated
		/// row.
		/// </summary>
		private readonly long id_se_terminarz;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem redTagToolStripMenuItem;
		private MenuItem redTagMenuItem;

		#endregion

		#region Constructors

		/// <summary>
		/// The locals below shadow the fields, so this constructor always uses calendar id 11 and
		/// turns demo mode off. It does not subscribe MySchedule_Closing, so closing a window made
		/// here does not run CheckAndSaveIfNeeded.
		/// </summary>
		public MySchedule(ColumnParams cp, IEdenControl parent)
		{
			// controlPanel has to be set before InitializeComponent, because the user combo box
			// built there takes it as an argument.
			controlPanel = (MyControlPanel) parent;
			const long id_se_terminarz = 11;
			const bool b_demo = false;
			this.id_se_terminarz = id_se_terminarz;
			this.b_demo = b_demo;

			// InitializeComponent creates scheduleControl1, so it must run before the control is
			// added or configured.
			InitializeComponent();
			Controls.Add(scheduleControl1);

			// The provider keeps its appointments in memory in MasterList. Rows come from the
			// database; the XML file name is only read back in CheckAndSaveIfNeeded to label the
			// save prompt.
			ArrayListDataProvider scheduleProvider = new ArrayListDataProvider
			                                         {
			                                         	MasterList = new ArrayListAppointmentList(),
			                                         	FileName = "default.XML"
			                                         };
			// The list is filled before it is assigned as DataSource, so the first view already
			// shows the loaded entries.
			ReadItemFromTable(scheduleProvider);

			scheduleControl1.Calendar.DateValue = DateTime.Now;
			scheduleControl1.Calendar.Today = DateTime.Now;
			scheduleControl1.ScheduleType = ScheduleViewType.Month;
			scheduleControl1.DataSource = scheduleProvider;

			scheduleControl1.ScheduleAppointmentClick += scheduleControl1_ScheduleAppointmentClick;
			scheduleControl1.ShowingAppointmentForm += scheduleControl1_ShowingAppointmentForm;
			scheduleControl1.Appearance.VisualStyle = GridVisualStyles.Office2007Silver;
			scheduleControl1.NavigationPanelFillWithCalendar = true;
			scheduleControl1.Calendar.ShowWeekNumbers = true;
			// Replaces the invariant culture set in InitializeComponent with the application's
			// culture.
			scheduleControl1.Culture = Application.CurrentCulture;

			TopMost = true;

			scheduleControl1.EnableAlerts = true;
		}

		/// <summary>
		/// Full constructor: the caller supplies the calendar id and demo flag, and the window
		/// title is taken from the control panel's current "nazwa" cell.
		/// </summary>
		public MySchedule(MyControlPanel controlPanel, long id_se_terminarz, Boolean b_demo)
		{
			this.controlPanel = controlPanel;
			this.id_se_terminarz = id_se_terminarz;
			this.b_demo = b_demo;

			InitializeComponent();
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(888, 638);
			Controls.Add(this.scheduleControl1);

			Name = "Form1";
			StartPosition = FormStartPosition.CenterScreen;
			Text = string.Format("Terminarz : {0}", this.controlPanel.ControlPanelController.GetCellValue("nazwa"));
			// Closing is routed to CheckAndSaveIfNeeded(false), so unsaved changes are written
			// without asking.
			Closing += MySchedule_Closing;
			ResumeLayout(false);

			ArrayListDataProvider scheduleProvider = new ArrayListDataProvider
			                                         {
			                                         	MasterList = new ArrayListAppointmentList(),
			                                         	FileName = "default.XML"
			                                         };
			ReadItemFromTable(scheduleProvider);

			scheduleControl1.Calendar.DateValue = DateTime.Now;
			scheduleControl1.Calendar.Today = DateTime.Now;
			scheduleControl1.ScheduleType = ScheduleViewType.Month;
			// Binding happens only after ReadItemFromTable has filled and sorted the list.
			scheduleControl1.DataSource = scheduleProvider;

			scheduleControl1.ScheduleAppointmentClick += scheduleControl1_ScheduleAppointmentClick;
			scheduleControl1.ShowingAppointmentForm += scheduleControl1_ShowingAppointmentForm;
			scheduleControl1.Appearance.VisualStyle = GridVisualStyles.Office2007Silver;
			scheduleControl1.NavigationPanelFillWithCalendar = true;
			scheduleControl1.Calendar.ShowWeekNumbers = true;
			scheduleControl1.Culture = Application.CurrentCulture;

			TopMost = true;

			scheduleControl1.EnableAlerts = true;
		}

		/// <summary>
		/// Intercepts the control's built-in appointment dialog. TopMost is dropped so the editor
		/// window can come to the front.
		/// </summary>
		private void scheduleControl1_ShowingAppointmentForm(object sender, ShowingAppointFormEventArgs e)
		{
			TopMost = false;
			if (!b_demo)
			{
				// Cancelling suppresses the library's dialog, and the clicked appointment goes to
				// EditItem instead. In demo mode the built-in dialog is shown.
				e.Cancel = true;
				EditItem((ArrayListAppointment) e.Item);
			}
		}

		#endregion

		#region Application Code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the view toolbar and configures the schedule control. Each button switches to one
		/// view type, and the combo box lists the rows of se_terminarz.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			scheduleControl1 = new ScheduleControl();

			toolStripButton1 = new ToolStripButton
			                   {
			                   	Name = "toolStripButton1",
			                   	Text = "Dzień"
			                   };
			toolStripButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			toolStripButton1.Click += toolStripButton1_Click;

			toolStripButton2 = new ToolStripButton
			                   {
			                   	Name = "toolStripButton2",
			                   	Text = "Tydzień roboczy"
			                   };
			toolStripButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			toolStripButton2.Click += toolStripButton2_Click;

			toolStripButton3 = new ToolStripButton
			                   {
			                   	Name = "toolStripButton3",
			                   	Text = "Tydzień"
			                   };
			toolStripButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			toolStripButton3.Click += toolStripButton3_Click;

			toolStripButton4 = new ToolStripButton
			                   {
			                   	Name = "toolStripButton4",
			                   	Text = "Miesiąc"
			                   };
			toolStripButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			toolStripButton4.Click += toolStripButton4_Click;

			var column = new ColumnParams();
			column.MappingName = "id_se_terminarz";
			column.CbSelect = "select id as v, nazwa as k from se_terminarz";
			column.CbInit = "select id as v, nazwa as k from se_terminarz";

			toolStripCombobox1 = new MyToolStripComboBox(controlPanel, column)
			                     {
			                     	Name = "toolStripCombobox1",
			                     	Text = "Użytkownik"
			                     };
			toolStripCombobox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
			toolStripCombobox1.ReloadData();
			toolStripCombobox1.Click += toolStripCombobox1_Click;

			toolStripSeparatorB1 = new ToolStripSeparator
			                       {
			                       	Name = "toolStripSeparatorB1",
			                       	Size = new System.Drawing.Size(16, 25)
			                       };
			toolStripSeparatorB2 = new ToolStripSeparator
			                       {
			                       	Name = "toolStripSeparatorB2",
			                       	Size = new System.Drawing.Size(16, 25)
			                       };
			toolStripSeparatorB3 = new ToolStripSeparator
			                       {
			                       	Name = "toolStripSeparatorB3",
			                       	Size = new System.Drawing.Size(16, 25)
			                       };
			toolStripSeparatorB4 = new ToolStripSeparator
			                       {
			                       	Name = "toolStripSeparatorB4",
			                       	Size = new System.Drawing.Size(16, 25)
			                       };
			toolStripSeparatorB5 = new ToolStripSeparator
			                       {
			                       	Name = "toolStripSeparatorB5",
			                       	Size = new System.Drawing.Size(16, 25)
			                       };

			toolStrip1 = new ToolStrip
			             {
			             	Dock = DockStyle.Top,
			             	Location = new System.Drawing.Point(15, 5),
			             	LayoutStyle = ToolStripLayoutStyle.Flow,
			             	Name = "toolStrip2",
			             	Size = new System.Drawing.Size(635, 25)
			             };
			toolStrip1.Items.AddRange(
				new ToolStripItem[]
				{
					toolStripButton1, toolStripSeparatorB1,
					toolStripButton2, toolStripSeparatorB2,
					toolStripButton3, toolStripSeparatorB3,
					toolStripButton4, toolStripSeparatorB4,
					toolStripCombobox1, toolStripSeparatorB5
				}
				);

			Controls.Add(toolStrip1);

			SuspendLayout();

			scheduleControl1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
			                           | AnchorStyles.Left)
			                          | AnchorStyles.Right;
			scheduleControl1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (201)))),
			                                                           ((int) (((byte) (219)))));
			scheduleControl1.Culture = new System.Globalization.CultureInfo("");
			scheduleControl1.DataSource = null;
			scheduleControl1.Location = new System.Drawing.Point(32, 24);
			scheduleControl1.Name = "scheduleControl1";
			scheduleControl1.NavigationPanelPosition = CalendarNavigationPanelPosition.Right;
			scheduleControl1.Size = new System.Drawing.Size(816, 581);
			scheduleControl1.TabIndex = 3;
			scheduleControl1.Appearance.MonthShowFullWeek = true;
			scheduleControl1.Appearance.Hours24 = true;
		}

		private void toolStripCombobox1_Click(object sender, EventArgs e)
		{
			int i = ((MyToolStripComboBox) sender).Items.Count;
		}

		/// <summary>
		/// Each view button switches only when the control is not already in that view, so clicking
		/// the active view does nothing.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			if (scheduleControl1.ScheduleType != ScheduleViewType.Day)
			{
				scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Day);
			}
		}


		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			if (scheduleControl1.ScheduleType != ScheduleViewType.WorkWeek)
			{
				scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.WorkWeek);
			}
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			if (scheduleControl1.ScheduleType != ScheduleViewType.Week)
			{
				scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Week);
			}
		}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			if (scheduleControl1.ScheduleType != ScheduleViewType.Month)
			{
				scheduleControl1.PerformSwitchToScheduleViewTypeClick(ScheduleViewType.Month);
			}
		}

		/// <summary>
		/// Runs only for windows made by the three-argument constructor, which subscribes it.
		/// </summary>
		private void MySchedule_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CheckAndSaveIfNeeded(false);
		}

		/// <summary>
		/// Rebuilds the context menus on every appointment click. BeginUpdate and EndUpdate around
		/// the rebuild hold back calendar repaints until all menus are replaced.
		/// </summary>
		private void scheduleControl1_ScheduleAppointmentClick(object sender, ScheduleAppointmentClickEventArgs e)
		{
			Console.WriteLine("scheduleControl1_ScheduleAppointmentClick: {0} {1}", e.ClickType, e.ClickDateTime);
			scheduleControl1.Calendar.BeginUpdate();
			ContextMenu menu = scheduleControl1.DefaultWindowsFormsContextMenu();
			// Renames entries of the default menu by fixed position; the indices assume the menu
			// returned by DefaultWindowsFormsContextMenu has at least ten items.
			menu.MenuItems[0].Text = "Nowa pozycja";
			menu.MenuItems[1].Text = "Nowa pozycja - całodniowo";
			menu.MenuItems[3].Text = "Edycja pozycja";
			menu.MenuItems[4].Text = "Kasowanie pozycja";
			menu.MenuItems[6].Text = "Dzień";
			menu.MenuItems[7].Text = "Tydzien roboczy";
			menu.MenuItems[8].Text = "Tydzień";
			menu.MenuItems[9].Text = "Miesiąc";
			menu.MenuItems.Add(new MenuItem("aaaaa"));
			// The strip from the previous click is disposed before a new one is made, so repeated
			// clicks do not pile up strips; strips created with components are also disposed with
			// the form.
			if (contextMenuStrip1 != null)
			{
				contextMenuStrip1.Dispose();
			}
			contextMenuStrip1 = new ContextMenuStrip(components);
			this.redTagToolStripMenuItem = new ToolStripMenuItem();
			if (this.scheduleControl1.Calendar.ContextMenuStrip != null)
			{
				this.scheduleControl1.Calendar.ContextMenuStrip.Dispose();
			}
			this.scheduleControl1.Calendar.ContextMenuStrip = new ContextMenuStrip();
			this.scheduleControl1.Calendar.ContextMenuStrip.Items.AddRange(new ToolStripItem[] {this.redTagToolStripMenuItem});
			this.redTagToolStripMenuItem.Name = "redTagToolStripMenuItem";
			this.redTagToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.redTagToolStripMenuItem.Text = "Kolor czerwony";
			redTagMenuItem = new MenuItem();
			redTagMenuItem.Name = "redTagMenuItem";
			redTagMenuItem.Text = "Kolor czerwony";
			// Adding redTagToolStripMenuItem to the new strip moves it off the previous one, so
			// disposing previousStrip afterwards does not dispose the item still in use.
			ContextMenuStrip previousStrip = this.scheduleControl1.Calendar.ContextMenuStrip;
			this.scheduleControl1.Calendar.ContextMenuStrip = new ContextMenuStrip();
			this.scheduleControl1.Calendar.ContextMenuStrip.Items.AddRange(new ToolStripItem[] {this.redTagToolStripMenuItem});
			previousStrip.Dispose();
			if (scheduleControl1.NavigationPanel.ContextMenu != null)
			{
				scheduleControl1.NavigationPanel.ContextMenu.Dispose();
			}
			scheduleControl1.NavigationPanel.ContextMenu = new ContextMenu();
			// A MenuItem can belong to only one menu, so the navigation panel gets a clone and the
			// control's own menu gets the original redTagMenuItem.
			scheduleControl1.NavigationPanel.ContextMenu.MenuItems.AddRange(new MenuItem[] { redTagMenuItem.CloneMenu() });
			if (scheduleControl1.ContextMenu != null)
			{
				scheduleControl1.ContextMenu.Dispose();
			}
			scheduleControl1.ContextMenu = new ContextMenu();
			scheduleControl1.ContextMenu.MenuItems.AddRange(new MenuItem[] { redTagMenuItem });
			this.scheduleControl1.Calendar.EndUpdate();
			this.scheduleControl1.Refresh();
		}

		#endregion

		#region IO Methods

		/// <summary>
		/// With prompt false, changes are written whenever the provider is dirty. With prompt true,
		/// they are written only if the user answers Yes. Nothing happens when the provider is not
		/// dirty.
		/// </summary>
		private void CheckAndSaveIfNeeded(bool prompt)
		{
			string fileName = ((ArrayListDataProvider) scheduleControl1.DataSource).FileName;
			// Keeps only the part after the last backslash for the message, e.g.
			// "C:\\data\\default.XML" becomes "default.XML"; a name without a backslash is used
			// unchanged.
			int index = fileName.LastIndexOf('\\');
			if (index > -1)
				fileName = fileName.Substring(index + 1);
			if (scheduleControl1.DataSource.IsDirty)
			{
				if ((!prompt)
				    || (Messages.ShowMessage("Save changes?", fileName + " changed.", MessageBoxButtons.YesNo, 0, 0) ==
				        DialogResult.Yes))
				{
					WriteItemToTable();
					// After a successful write the provider is told to discard rather than save on
					// close, since the data is already in the table.
					scheduleControl1.DataSource.SaveOnCloseBehaviorAction = SaveOnCloseBehavior.Discard;
				}
			}
		}

		/// <summary>
		/// Reads every row of the current calendar into scheduleProvider.MasterList and records its
		/// id in listId. Each column is read as text and parsed. A NULL reads as an empty string,
		/// fails to parse and falls back to 0, false or DateTime.MinValue. Column 1
		/// (id_se_terminarz) is selected but not read.
		/// </summary>
		private void ReadItemFromTable(ArrayListDataProvider scheduleProvider)
		{
			int id;
			const string sql =
	      "select id, id_se_terminarz, subject, locationvalue, " +
	      " starttime, endtime, content, priority, " +
	      " allday, blocked, dirty, notifyonoveride, labelvalue, " +
	      " markervalue, recurrencerule, recurrenceruleid, reminder, " +
	      " remindervalue, customtooltip, owner " +
	      " from se_terminarz_poz where id_se_terminarz=:id_se_terminarz ";
			IDbCommand cmd = DbFactory.GetCommand(sql);
			try
			{
				// The parameter name must match :id_se_terminarz in the query text.
				cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id_se_terminarz", id_se_terminarz));

				using (IDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						ArrayListAppointment item = new ArrayListAppointment();
						// An id that does not parse becomes 0, which WriteItemToTable treats as a
						// new row to insert.
						if (Int32.TryParse(dr[0].ToString(), out id))
						{
							item.UniqueID = id;
						}
						else
						{
							item.UniqueID = 0;
						}

						listId.Add(item.UniqueID);

						item.Subject = dr[2].ToString();
						item.LocationValue = dr[3].ToString();
						DateTime dateTime;
						// DateTime.TryParse uses the current culture, so the text form the
						// database driver returns must be readable in that culture.
						if (DateTime.TryParse(dr[4].ToString(), out dateTime))
						{
							item.StartTime = dateTime;
						}
						else
						{
							item.StartTime = DateTime.MinValue;
						}

						if (DateTime.TryParse(dr[5].ToString(), out dateTime))
						{
							item.EndTime = dateTime;
						}
						else
						{
							item.EndTime = DateTime.MinValue;
						}

						item.Content = dr[6].ToString();
						if (Int32.TryParse(dr[7].ToString(), out id))
						{
							item.Priority = id;
						}
						else
						{
							item.Priority = 0;
						}

						bool b;
						// bool.TryParse accepts only "True" or "False" (any case). A column that
						// reads as "1" or "t" fails and becomes false.
						if (bool.TryParse(dr[8].ToString(), out b))
						{
							item.AllDay = b;
						}
						else
						{
							item.AllDay = false;
						}

						if (bool.TryParse(dr[9].ToString(), out b))
						{
							item.Blocked = b;
						}
						else
						{
							item.Blocked = false;
						}

						if (bool.TryParse(dr[10].ToString(), out b))
						{
							item.Dirty = b;
						}
						else
						{
							item.Dirty = false;
						}
						if (bool.TryParse(dr[11].ToString(), out b))
						{
							item.NotifyOnOveride = b;
						}
						else
						{
							item.NotifyOnOveride = false;
						}

						if (Int32.TryParse(dr[12].ToString(), out id))
						{
							item.LabelValue = id;
						}
						else
						{
							item.LabelValue = 0;
						}

						if (Int32.TryParse(dr[13].ToString(), out id))
						{
							item.MarkerValue = id;
						}
						else
						{
							item.MarkerValue = 0;
						}

						item.RecurrenceRule = dr[14].ToString();

						if (Int32.TryParse(dr[15].ToString(), out id))
						{
							item.RecurrenceRuleID = id;
						}
						else
						{
							item.RecurrenceRuleID = 0;
						}

						if (bool.TryParse(dr[16].ToString(), out b))
						{
							item.Reminder = b;
						}
						else
						{
							item.Reminder = false;
						}

						if (Int32.TryParse(dr[17].ToString(), out id))
						{
							item.ReminderValue = id;
						}
						else
						{
							item.ReminderValue = 0;
						}

						item.CustomToolTip = dr[18].ToString();

						if (Int32.TryParse(dr[19].ToString(), out id))
						{
							item.Owner = id;
						}
						else
						{
							item.Owner = 0;
						}

						// Each item is added as soon as its row is parsed, so if the reader throws
						// midway the rows read before the exception stay in the list.
						scheduleProvider.MasterList.Add(item);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
				}
			}
			// Sorting runs even after an error, so the provider always gets the list ordered by
			// StartTime.
			scheduleProvider.MasterList.SortStartTime();
		}

		/// <summary>
		/// Mirrors MasterList into se_terminarz_poz in three passes. Items with UniqueID 0 are
		/// inserted, other items are updated by id, and ids loaded earlier but no longer present
		/// are deleted. For example, if 5, 7 and 9 were loaded and the list now holds 5, 9 and one
		/// new item, the new item is inserted, 5 and 9 are updated, and 7 is deleted. A failing
		/// statement shows an error, and the loop goes on with the next item.
		/// </summary>
		private void WriteItemToTable()
		{
			long uniq;
			foreach (ArrayListAppointment obj in
				(scheduleControl1.DataSource as ArrayListDataProvider).MasterList)
			{
				uniq = obj.UniqueID;
				// UniqueID 0 marks an item not yet in the table, either created in the control or
				// loaded with an id that did not parse.
				if (obj.UniqueID == 0)
				{
					using (IDbCommand cmd0 = DbFactory.GetCommand("SELECT nextval('se_terminarz_poz_id_seq')"))
					{
						try
						{
							using (IDataReader dr0 = cmd0.ExecuteReader())
							{
								if (dr0.Read())
								{
									// uniq starts at 0 for these items, so if the sequence query
									// fails or its value does not parse, the INSERT is sent with
									// id 0.
									Int64.TryParse(dr0[0].ToString(), out uniq);
								}
							}
						}
						catch (Exception e)
						{
							Messages.ShowError(e.Message, "Błąd przy czytaniu se_terminarz_poz_id_seq", true);
						}
						finally
						{
							cmd0.Parameters.Clear();
						}
					}

					using (
						IDbCommand cmd =
							DbFactory.GetCommand(
								"INSERT INTO se_terminarz_poz " +
								"(id, id_se_terminarz, subject, locationvalue, starttime, endtime, content, priority,      " +
								" allday, blocked, dirty, notifyonoveride, labelvalue, markervalue, recurrencerule, recurrenceruleid, " +
								" reminder, remindervalue, customtooltip, owner) " +
								"VALUES" +
								"(:id, :id_se_terminarz, :subject, :locationvalue, :starttime, :endtime, :content, :priority,     " +
								":allday, :blocked, :dirty, :notifyonoveride, :labelvalue, :markervalue, :recurrencerule, :recurrenceruleid, " +
								" :reminder, :remindervalue, :customtooltip, :owner)"
								)
						)
					{
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id", uniq));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id_se_terminarz", id_se_terminarz));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("subject", obj.Subject));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("locationvalue", obj.LocationValue));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("starttime", obj.StartTime));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("endtime", obj.EndTime));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("content", obj.Content));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("priority", obj.Priority));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("allday", obj.AllDay));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("blocked", obj.Blocked));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("dirty", obj.Dirty));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("notifyonoveride", obj.NotifyOnOveride));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("labelvalue", obj.LabelValue));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("markervalue", obj.MarkerValue));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("recurrencerule", obj.RecurrenceRule));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("recurrenceruleid", obj.RecurrenceRuleID));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("reminder", obj.Reminder));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("remindervalue", obj.ReminderValue));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("customtooltip", obj.CustomToolTip));
						cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("owner", obj.Owner));
						try
						{
							cmd.ExecuteNonQuery();
						}
						catch (Exception e)
						{
							Messages.ShowError(e.Message, "Błąd przy INSERT se_terminarz_poz", true);
						}
						finally
						{
							cmd.Parameters.Clear();
						}
					}
					// New items skip the listId removal and the UPDATE; their ids were never in
					// listId.
					continue;
				}

				// Removing the id marks this row as still present, so the delete pass below leaves
				// it alone.
				listId.Remove(uniq);
				using (
					IDbCommand cmd =
						DbFactory.GetCommand(
							"UPDATE se_terminarz_poz " +
							"SET " +
							"id_se_terminarz=:id_se_terminarz, subject=:subject, locationvalue=:locationvalue, starttime=:starttime, endtime=:endtime, content=:content, priority=:priority,      " +
							"allday=:allday, blocked=:blocked, dirty=:dirty, notifyonoveride=:notifyonoveride, labelvalue=:labelvalue, markervalue=:markervalue, recurrencerule=:recurrencerule, recurrenceruleid=:recurrenceruleid, " +
							"reminder=:reminder, remindervalue=:remindervalue, customtooltip=:customtooltip, owner=:owner " +
							"WHERE id=:id"
							)
					)
				{
					// Parameters are bound by name, so their order need not match the SQL; the
					// WHERE clause uses :id, and every other column is overwritten from the item.
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id", uniq));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id_se_terminarz", id_se_terminarz));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("subject", obj.Subject));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("locationvalue", obj.LocationValue));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("starttime", obj.StartTime));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("endtime", obj.EndTime));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("content", obj.Content));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("priority", obj.Priority));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("allday", obj.AllDay));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("blocked", obj.Blocked));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("dirty", obj.Dirty));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("notifyonoveride", obj.NotifyOnOveride));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("labelvalue", obj.LabelValue));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("markervalue", obj.MarkerValue));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("recurrencerule", obj.RecurrenceRule));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("recurrenceruleid", obj.RecurrenceRuleID));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("reminder", obj.Reminder));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("remindervalue", obj.ReminderValue));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("customtooltip", obj.CustomToolTip));
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("owner", obj.Owner));
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (Exception e)
					{
						Messages.ShowError(e.Message, "Błąd przy UPDATE se_terminarz_poz", true);
					}
					finally
					{
						cmd.Parameters.Clear();
					}
				}
			}

			// After the loop, listId holds only ids that were loaded but no longer appear in the
			// provider; each of them is deleted.
			const string sqlDel = " delete from se_terminarz_poz where id=:id";
			foreach (long l in listId)
			{
				// The id is narrowed to int before binding; ids come from Int32.TryParse in
				// ReadItemFromTable, so loaded values fit.
				int v = (int) l;
				using (IDbCommand cmd = DbFactory.GetCommand(sqlDel))
				{
					cmd.Parameters.Add((IDataParameter) DbFactory.GetDataParameter("id", v));
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (Exception e)
					{
						Messages.ShowError(e.Message, "Błąd przy UPDATE se_terminarz_poz", true);
					}
					finally
					{
						cmd.Parameters.Clear();
					}
				}
			}
		}

		#endregion

		#region Edit

		/// <summary>
		/// Appointment currently open in the editor; SaveFormEdit writes the form values back into
		/// this same object.
		/// </summary>
		private ArrayListAppointment item;

		/// <summary>
		/// Opens the editor for one appointment. The editor is built on the first edit and again
		/// after each time it is closed with the window's close box; hiding it with the toolbar
		/// buttons keeps it for reuse. LabelValue must be 0–8, MarkerValue 0–3 and ReminderValue
		/// 0–17, because they are used directly as list indices.
		/// </summary>
		private void EditItem(ArrayListAppointment item)
		{
			this.item = item;
			if (b_InitForm)
			{
				EditComponent();
				b_InitForm = false;
			}

			subjectTextBox.Text = this.item.Subject;
			location.Text = this.item.LocationValue;
			labelComboBox.SelectedIndex = this.item.LabelValue;
			startDatetimePicker.Value = this.item.StartTime;
			endDatetimePicker.Value = this.item.EndTime;

			// Hours are looked up as two-digit text: hour 9 gives 109, whose substring from index
			// 1 is "09", which matches the items "00"–"23". A missing match falls back to index
			// 12, i.e. "12".
			startHourComboBox.SelectedIndex =
				startHourComboBox.Items.IndexOf((this.item.StartTime.Hour + 100).ToString().Substring(1));
			if (startHourComboBox.SelectedIndex == -1)
			{
				startHourComboBox.SelectedIndex = 12;
			}
			endHourComboBox.SelectedIndex = endHourComboBox.Items.IndexOf((this.item.EndTime.Hour + 100).ToString().Substring(1));
			if (endHourComboBox.SelectedIndex == -1)
			{
				endHourComboBox.SelectedIndex = 12;
			}
			// Minutes use the same padding, but the list only has steps of five. Minute 37 gives
			// "37", which is not found, so the selection falls back to "00".
			startMinComboBox.SelectedIndex =
				startMinComboBox.Items.IndexOf((this.item.StartTime.Minute + 100).ToString().Substring(1));
			if (startMinComboBox.SelectedIndex == -1)
			{
				startMinComboBox.SelectedIndex = 0;
			}
			endMinComboBox.SelectedIndex = endMinComboBox.Items.IndexOf((this.item.EndTime.Minute + 100).ToString().Substring(1));
			if (endMinComboBox.SelectedIndex == -1)
			{
				endMinComboBox.SelectedIndex = 0;
			}

			alldayeventcheckBox.Checked = item.AllDay;
			// Setting Checked to the value it already has raises no CheckedChanged event, so the
			// handler is called directly to sync the enabled state of the hour and minute boxes.
			alldayeventcheckBox_CheckedChanged(alldayeventcheckBox, EventArgs.Empty);

			markerComboBox.SelectedIndex = item.MarkerValue;
			remindercheckBox.Checked = item.Reminder;
			reminderComboBox.SelectedIndex = item.ReminderValue;
			content.Text = item.Content;
			formEdit.Show();
			formEdit.Visible = true;
			// Disabling this window keeps the calendar from being changed while the editor is
			// open; the editor buttons and formEdit_Closing enable it again.
			Enabled = false;
		}

		/// <summary>
		/// Both times are checked before anything changes, so a bad date or time leaves the
		/// appointment as it was. Each time is built as picker text + " " + hour + ":" + minute +
		/// ":00", e.g. "&lt;date&gt; 09:30:00". The hour and minute boxes are read even when the
		/// all-day box has disabled them.
		/// </summary>
		private void SaveFormEdit()
		{
			DateTime temp;
			if (!DateTime.TryParse(startDatetimePicker.Text + " " + startHourComboBox.Text + ":" + startMinComboBox.Text + ":00",
			                       out temp))
			{
				Messages.ShowError("Wystąpił błąd w  Od  [ Data Godz:Min ] - zapis pozycji nie został wykonany.", "Komunikat", true);
				return;
			}

			if (!DateTime.TryParse(endDatetimePicker.Text + " " + endHourComboBox.Text + ":" + endMinComboBox.Text + ":00",
			                       out temp))
			{
				Messages.ShowError("Wystąpił błąd w  Do  [ Data Godz:Min ] - zapis pozycji nie został wykonany.", "Komunikat", true);
				return;
			}

			var ap = scheduleControl1.DataSource as ArrayListDataProvider;
			// The appointment is removed, changed, and added back, so the provider holds the
			// updated object when it is handed back.
			ap.RemoveItem(item);

			item.Subject = subjectTextBox.Text;
			item.LocationValue = location.Text;
			item.LabelValue = labelComboBox.SelectedIndex;

			if (DateTime.TryParse(startDatetimePicker.Text + " " + startHourComboBox.Text + ":" + startMinComboBox.Text + ":00",
			                      out temp))
			{
				item.StartTime = temp;
			}
			if (DateTime.TryParse(endDatetimePicker.Text + " " + endHourComboBox.Text + ":" + endMinComboBox.Text + ":00", out temp))
			{
				item.EndTime = temp;
			}

			item.AllDay = alldayeventcheckBox.Checked;
			item.MarkerValue = markerComboBox.SelectedIndex;
			item.Reminder = remindercheckBox.Checked;
			item.ReminderValue = reminderComboBox.SelectedIndex;
			item.Content = content.Text;
			ap.AddItem(item);
			// Marking the source dirty makes CheckAndSaveIfNeeded write the change when the window
			// closes.
			scheduleControl1.DataSource.IsDirty = true;
			// Switching to the view type that is already active redraws the schedule with the
			// changed appointment.
			scheduleControl1.PerformSwitchToScheduleViewTypeClick(scheduleControl1.ScheduleType);
		}

		/// <summary>
		/// Closing the editor throws it away, so b_InitForm is set again and the next EditItem
		/// builds a fresh form; Hide does not raise Closing, so forms hidden by the buttons keep
		/// this flag false.
		/// </summary>
		private void formEdit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Enabled = true;
			TopMost = true;
			b_InitForm = true;
		}

		private Form formEdit;

		private MySplitContainer panel;
		private MyPictureBox pictureBox;
		private TextBox content;
		private CheckBox alldayeventcheckBox;
		private ComboBox endMinComboBox;
		private ComboBox endHourComboBox;
		private DateTimePicker endDatetimePicker;
		private CheckBox remindercheckBox;
		private ComboBox reminderComboBox;

		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;

		private TextBox location;
		private MyColorComboBox markerComboBox;
		private ToolStrip toolStrip;
		private ToolStripButton button1;
		private ToolStripButton button2;
		private ToolStripSeparator mySeparator1;
		private ToolStripSeparator mySeparator2;
		private ToolStripSeparator mySeparator3;
		private TextBox subjectTextBox;
		private DateTimePicker startDatetimePicker;
		private ComboBox startHourComboBox;
		private ComboBox startMinComboBox;
		private MyColorComboBox labelComboBox;

		/// <summary>
		/// Builds the editor. The top split panel holds the fields on a picture box, the bottom
		/// panel holds the multiline content box, and a toolbar holds the save and cancel buttons.
		/// Field positions are fixed pixel coordinates inside the picture box.
		/// </summary>
		private void EditComponent()
		{
			formEdit = new Form();
			formEdit.Text = "Edycja pozycji";
			formEdit.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			formEdit.Bounds = new System.Drawing.Rectangle(150, 150, 700, 550);
			formEdit.StartPosition = FormStartPosition.CenterScreen;
			formEdit.Closing += formEdit_Closing;
			formEdit.TopMost = true;

			panel = new MySplitContainer();
			panel.Panel1.Visible = true;
			panel.Panel2.Visible = true;
			panel.Orientation = Orientation.Horizontal;
			panel.Panel1Collapsed = false;
			panel.Panel2Collapsed = false;
			panel.Dock = DockStyle.Fill;
			panel.Location = new System.Drawing.Point(0, 0);
			panel.Panel1MinSize = 230;
			panel.Panel2MinSize = 95;
			panel.SplitterDistance = 79;
			panel.SplitterIncrement = 10;
			panel.SplitterWidth = 4;
			panel.TabIndex = 0;
			formEdit.Controls.Add(panel);
			pictureBox = new MyPictureBox(new PanelParams(), formEdit);
			panel.Panel1.Controls.Add(pictureBox);

			toolStrip = new ToolStrip();

			button1 = new ToolStripButton("Zapisz i zamknij");
			button2 = new ToolStripButton("Anuluj");
			mySeparator1 = new ToolStripSeparator();
			mySeparator2 = new ToolStripSeparator();
			mySeparator3 = new ToolStripSeparator();

			ColumnParams cParams = new ColumnParams();
			cParams.X = 20;
			cParams.Y = 30;
			cParams.Width = 650;
			cParams.Height = 22;
			label1 = new Label(cParams, pictureBox);
			label1.Text = "Temat";

			subjectTextBox = new TextBox();
			subjectTextBox.Location = new System.Drawing.Point(70, 28);
			subjectTextBox.Size = new System.Drawing.Size(585, 25);

			pictureBox.Controls.Add(subjectTextBox);
			pictureBox.Controls.Add(label1);

			cParams = new ColumnParams();
			cParams.X = 20;
			cParams.Y = 60;
			cParams.Width = 390;
			cParams.Height = 22;
			label2 = new Label(cParams, pictureBox);
			label2.Text = "Adres";

			location = new TextBox();
			location.Location = new System.Drawing.Point(70, 58);
			location.Size = new System.Drawing.Size(325, 25);
			pictureBox.Controls.Add(location);
			pictureBox.Controls.Add(label2);


			cParams = new ColumnParams();
			cParams.X = 420;
			cParams.Y = 60;
			cParams.Width = 250;
			cParams.Height = 22;
			label3 = new Label(cParams, pictureBox);
			label3.Text = "Status";

			labelComboBox = new MyColorComboBox();
			labelComboBox.Location = new System.Drawing.Point(470, 58);
			labelComboBox.Size = new System.Drawing.Size(185, 25);
			labelComboBox.Items.Clear();
			// Nine label colours; the selected index is stored straight into LabelValue, so item
			// order is the stored value.
			for (int i = 0; i < 9; i++)
			{
				labelComboBox.Items.Add(new MyColorComboBox.ColorItem(i, MyColorComboBox.ColorOf(i, 1), 1));
			}
			pictureBox.Controls.Add(labelComboBox);
			pictureBox.Controls.Add(label3);

			cParams = new ColumnParams();
			cParams.X = 20;
			cParams.Y = 90;
			cParams.Width = 290;
			cParams.Height = 22;
			label4 = new Label(cParams, pictureBox);
			label4.Text = "Od ";

			startDatetimePicker = new DateTimePicker();
			startDatetimePicker.Location = new System.Drawing.Point(70, 88);
			startDatetimePicker.Size = new System.Drawing.Size(100, 25);
			startDatetimePicker.Format = DateTimePickerFormat.Short;

			startHourComboBox = new ComboBox();
			startHourComboBox.Location = new System.Drawing.Point(180, 88);
			startHourComboBox.Size = new System.Drawing.Size(50, 25);
			startHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			startHourComboBox.FlatStyle = FlatStyle.Flat;
			// i runs from 100 to 123, and dropping the first digit gives "00" to "23", the format
			// EditItem searches for.
			for (int i = 100; i < 124; i++)
			{
				startHourComboBox.Items.Add(i.ToString().Substring(1));
			}
			startMinComboBox = new ComboBox();
			startMinComboBox.Location = new System.Drawing.Point(240, 88);
			startMinComboBox.Size = new System.Drawing.Size(50, 25);
			startMinComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			startMinComboBox.FlatStyle = FlatStyle.Flat;
			// Minutes are offered in five-minute steps only; EditItem maps any other minute to
			// "00".
			startMinComboBox.Items.Add("00");
			startMinComboBox.Items.Add("05");
			startMinComboBox.Items.Add("10");
			startMinComboBox.Items.Add("15");
			startMinComboBox.Items.Add("20");
			startMinComboBox.Items.Add("25");
			startMinComboBox.Items.Add("30");
			startMinComboBox.Items.Add("35");
			startMinComboBox.Items.Add("40");
			startMinComboBox.Items.Add("45");
			startMinComboBox.Items.Add("50");
			startMinComboBox.Items.Add("55");
			pictureBox.Controls.Add(startDatetimePicker);
			pictureBox.Controls.Add(startHourComboBox);
			pictureBox.Controls.Add(startMinComboBox);
			pictureBox.Controls.Add(label4);

			cParams = new ColumnParams();
			cParams.X = 20;
			cParams.Y = 120;
			cParams.Width = 290;
			cParams.Height = 22;
			label5 = new Label(cParams, pictureBox);
			label5.Text = "Do ";

			endDatetimePicker = new DateTimePicker();
			endDatetimePicker.Location = new System.Drawing.Point(70, 118);
			endDatetimePicker.Size = new System.Drawing.Size(100, 25);
			endDatetimePicker.Format = DateTimePickerFormat.Short;

			endHourComboBox = new ComboBox();
			endHourComboBox.Location = new System.Drawing.Point(180, 118);
			endHourComboBox.Size = new System.Drawing.Size(50, 25);
			endHourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			endHourComboBox.FlatStyle = FlatStyle.Flat;
			for (int i = 100; i < 124; i++)
			{
				endHourComboBox.Items.Add(i.ToString().Substring(1));
			}
			endMinComboBox = new ComboBox();
			endMinComboBox.Location = new System.Drawing.Point(240, 118);
			endMinComboBox.Size = new System.Drawing.Size(50, 25);
			endMinComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			endMinComboBox.FlatStyle = FlatStyle.Flat;
			endMinComboBox.Items.Add("00");
			endMinComboBox.Items.Add("05");
			endMinComboBox.Items.Add("10");
			endMinComboBox.Items.Add("15");
			endMinComboBox.Items.Add("20");
			endMinComboBox.Items.Add("25");
			endMinComboBox.Items.Add("30");
			endMinComboBox.Items.Add("35");
			endMinComboBox.Items.Add("40");
			endMinComboBox.Items.Add("45");
			endMinComboBox.Items.Add("50");
			endMinComboBox.Items.Add("55");
			pictureBox.Controls.Add(endDatetimePicker);
			pictureBox.Controls.Add(endHourComboBox);
			pictureBox.Controls.Add(endMinComboBox);
			pictureBox.Controls.Add(label5);


			alldayeventcheckBox = new CheckBox();
			alldayeventcheckBox.Text = "Czyności całodniowe";
			alldayeventcheckBox.Location = new System.Drawing.Point(320, 104);
			alldayeventcheckBox.Size = new System.Drawing.Size(220, 25);
			alldayeventcheckBox.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Regular);
			// The handler is also called directly from EditItem, because assigning an unchanged
			// Checked value does not fire this event.
			alldayeventcheckBox.CheckedChanged += alldayeventcheckBox_CheckedChanged;
			pictureBox.Controls.Add(alldayeventcheckBox);

			remindercheckBox = new CheckBox();
			remindercheckBox.Location = new System.Drawing.Point(25, 148);
			remindercheckBox.Text = "Przypomnienie ";
			remindercheckBox.Size = new System.Drawing.Size(160, 25);
			remindercheckBox.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Regular);

			reminderComboBox = new ComboBox();
			reminderComboBox.Location = new System.Drawing.Point(190, 148);
			reminderComboBox.Size = new System.Drawing.Size(100, 25);
			reminderComboBox.Items.Clear();
			// Eighteen reminder choices; ReminderValue stores the selected index (0–17), not a
			// number of minutes.
			reminderComboBox.Items.Add(" 0 minut");
			reminderComboBox.Items.Add(" 5 minut");
			reminderComboBox.Items.Add("10 minut");
			reminderComboBox.Items.Add("15 minut");
			reminderComboBox.Items.Add("30 minut");
			reminderComboBox.Items.Add(" 1 godzina");
			reminderComboBox.Items.Add(" 2 godziny");
			reminderComboBox.Items.Add(" 3 godziny");
			reminderComboBox.Items.Add(" 4 godziny");
			reminderComboBox.Items.Add(" 5 godzin");
			reminderComboBox.Items.Add(" 6 godzin");
			reminderComboBox.Items.Add(" 7 godzin");
			reminderComboBox.Items.Add(" 8 godzin");
			reminderComboBox.Items.Add(" 9 godzin");
			reminderComboBox.Items.Add("10 godzin");
			reminderComboBox.Items.Add("11 godzin");
			reminderComboBox.Items.Add("12 godzin");
			reminderComboBox.Items.Add("18 godzin");
			pictureBox.Controls.Add(remindercheckBox);
			pictureBox.Controls.Add(reminderComboBox);


			cParams = new ColumnParams();
			cParams.X = 420;
			cParams.Y = 150;
			cParams.Width = 250;
			cParams.Height = 22;
			label6 = new Label(cParams, pictureBox);
			label6.Text = "Stan";

			markerComboBox = new MyColorComboBox();
			markerComboBox.Location = new System.Drawing.Point(470, 148);
			markerComboBox.Size = new System.Drawing.Size(185, 25);
			markerComboBox.Items.Clear();
			// Four marker colours; MarkerValue stores the index 0–3.
			for (int i = 0; i < 4; i++)
			{
				markerComboBox.Items.Add(new MyColorComboBox.ColorItem(i, MyColorComboBox.ColorOf(i, 2), 2));
			}
			pictureBox.Controls.Add(markerComboBox);
			pictureBox.Controls.Add(label6);

			mySeparator1 = new ToolStripSeparator();
			mySeparator1.Size = new System.Drawing.Size(16, 25);
			mySeparator2 = new ToolStripSeparator();
			mySeparator2.Size = new System.Drawing.Size(16, 25);
			mySeparator3 = new ToolStripSeparator();
			mySeparator3.Size = new System.Drawing.Size(16, 25);

			SuspendLayout();

			button1.Click += button1_Click;
			button2.Click += button2_Click;
			toolStrip.Dock = DockStyle.Top;
			toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStrip.Name = "toolStrip";
			toolStrip.Items.AddRange(new ToolStripItem[] {mySeparator1, button1, mySeparator2, button2, mySeparator3});
			formEdit.Controls.Add(toolStrip);

			ResumeLayout(false);

			content = new TextBox();
			content.Multiline = true;
			content.Font = new System.Drawing.Font("Tahoma", 9, FontStyle.Regular);
			content.Dock = DockStyle.Fill;
			panel.Panel2.Controls.Add(content);
		}

		/// <summary>
		/// All-day entries disable the four hour and minute boxes; the date pickers stay enabled.
		/// </summary>
		private void alldayeventcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (alldayeventcheckBox.Checked)
			{
				startHourComboBox.Enabled = false;
				startMinComboBox.Enabled = false;
				endHourComboBox.Enabled = false;
				endMinComboBox.Enabled = false;
			}
			else
			{
				startHourComboBox.Enabled = true;
				startMinComboBox.Enabled = true;
				endHourComboBox.Enabled = true;
				endMinComboBox.Enabled = true;
			}
		}

		/// <summary>
		/// Saves and hides the editor. The window is hidden even when SaveFormEdit rejects a time
		/// and returns early, and the calendar window is enabled again either way.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			SaveFormEdit();

			Enabled = true;
			controlPanel.MyForm.Enabled = true;
			TopMost = true;
			formEdit.Hide();
		}

		/// <summary>
		/// Hides the editor without touching the appointment, so any changes typed into the fields
		/// are dropped; the hidden form is reused by the next EditItem.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			Enabled = true;
			controlPanel.MyForm.Enabled = true;
			TopMost = true;
			formEdit.Hide();
		}

		#endregion
	}
}
