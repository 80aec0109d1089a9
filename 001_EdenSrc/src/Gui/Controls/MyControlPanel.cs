/*
 * Builds one data panel of a form from its PanelParams definition and keeps it in step with the
 * panels around it. The constructor builds the columns, toolstrips and grid. The rest of the setup
 * waits for DalvofenBuilder's one-shot DalvofenCompleted event, when the whole definition exists:
 * first load, collapsing empty halves, tabs, filter panels, locks and focus. Master and detail
 * panels are linked through SpecMasterPanel and SpecChildPanel, and children reload when the
 * master's position, binding or edit state changes. Building a child panel relies on shared state
 * in the DalvofenBuilder singleton: MyControl and ChildPanelName are set just before BuildDalvofen
 * and cleared right after, so the child's BuildSpecificationControls can find its master.
 */
namespace Eden.Src.Gui.Controls {
	using global::Eden.Src.Gui.Controls.Grid;
	using global::Eden.Src.Gui.Controls.ToolStrip;
	using global::Eden.Src.Gui.Controls.Edit;
	using global::Eden.Src.Gui.Dict;
	using global::Eden.Src.Gui.Dialogs;
	using global::Eden.Src.Gui.Folder;
	using global::Eden.Src.Sql;
	using global::Eden.Src.Utils;
	using global::Eden.Src.Utils.Controller;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Src;
	using Syncfusion.Windows.Forms.Grid;
	using Syncfusion.Windows.Forms.Tools;
	using static global::Eden.Src.Sql.DbFactory;

	/// <summary>
	/// A SplitContainer whose Panel1 usually holds the grid and toolstrips and whose Panel2 holds
	/// the edit picture box or a tab control of detail panels; data work goes through
	/// ControlPanelController.
	/// </summary>
	public class MyControlPanel : SplitContainer, IEdenControl {
		/// <summary>
		/// Height reserved for the tab strip; NewSizePanel adds it to maxHeight and it is passed to
		/// the first RunAlgor.
		/// </summary>
		public const int TabsHeight = 30;
		/// <summary>
		/// Tab names collected by SetPermissions and hidden through Algor.HidePage at the end of
		/// GetInstance_DalvofenCompleted, so names added after that point are not applied by this
		/// panel.
		/// </summary>
		private readonly List<string> gridHiddenTabs = new List<string>();
		/// <summary>
		/// Height kept for Panel2. It starts at 10 when the panel has columns, only grows through
		/// SetMaxHeight, and is recomputed by NewSizePanel. SetSplitter and Panel2Resize read it.
		/// </summary>
		private int maxHeight;
		/// <summary>
		/// Counter shared by Panel1Resize and Panel2Resize: Panel2Resize acts only while it is 4 or
		/// less, and NewSizePanel resets it to 0.
		/// </summary>
		private int resize;
		/// <summary>
		/// Name of the panel that last passed F6 focus here; ChangePanelFocus skips that child so
		/// the focus does not bounce straight back.
		/// </summary>
		private string previousFocusedPanel = string.Empty;
		/// <summary>
		/// Value of the "id" column saved by SaveSortId and searched for again by LoadSortId.
		/// </summary>
		private object sortId;
		/// <summary>
		/// Created lazily by MyTabPage or GetInstance_DalvofenCompleted and always placed in
		/// Panel2.
		/// </summary>
		private MyTabControlAdv tabControl;
		/// <summary>
		/// Set only on a child panel hosted in a tab or filter: master column names whose change
		/// (through ColumnChanged) reloads that child.
		/// </summary>
		private List<string> tabRefreshFields;
		/// <summary>
		/// Form whose BarCodeScanned event the grid was attached to, kept so Dispose can detach the
		/// same handler.
		/// </summary>
		private MyForm barcodeForm;

		#region "Constructors"

		/// <summary>
		/// Order matters: column types are corrected before the columns are built, columns (which
		/// may create Grid) come before SetToolStrips (which checks Grid), and the controller
		/// exists before either uses it.
		/// </summary>
		public MyControlPanel(PanelParams par, IEdenControl parent) {
			// The wait cursor is restored only at the end of GetInstance_DalvofenCompleted.
			Cursor.Current = Cursors.WaitCursor;
			Parent = parent as Control;
			ControlPanelController = new ControlPanelController(this, par);
			CausesValidation = true;
			Validating += MyControlPanelValidating;
			PanelParams = par;
			Orientation = PanelParams.VarCtrl.HasFlag(PanelVarCtrlType.Vertical) ? Orientation.Vertical : Orientation.Horizontal;
			Name = par.ObjectName;
			// Enum.Parse is case-sensitive here, so par.Dock must match a DockStyle member name
			// exactly or the constructor throws.
			Dock = string.IsNullOrEmpty(par.Dock) ? DockStyle.Fill : (DockStyle)Enum.Parse(typeof(DockStyle), par.Dock);
			Left = par.X;
			Top = par.Y;
			Text = par.Tekst;
			Width = par.Width;
			Height = par.Height;
			AdjustTypePrecisionForA2Columns();
			BuildSpecificationControls();
			BuildA2Columns();
			SetToolStrips(par);
			// The configured splitter distance is reapplied on every resize, because SetSplitter
			// refuses to apply it while the panel is still too small.
			Resize += (s, e) => { if(PanelParams.SplitterDistance > 0) SetSplitter(); };
			VisibleChanged += MyControlPanelVisibleChanged;
			Enter += MyControlPanelEnter;
			Leave += MyControlPanelLeave;
			// One-shot subscription; the handler detaches itself on its first call.
			DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
			// Without an Alias the panel stops here: the grid is not docked and no master text,
			// lock or controller save/delete handlers are set up.
			if(PanelParams.Alias == null) {
				return;
			}
			// Selection panels wrap the grid in a MyDockPanel. That property has only a getter, so
			// it can be assigned only here in the constructor.
			Control toDock = PanelParams.IsSelection ? (MyDockPanel = new MyDockPanel(Grid, par)) : (Control)Grid;
			SetDock(toDock);
			CreateMasterText();
			ControlPanelController.ControlPanelNotifyController.Initialize();
			// Dispose releases this lock only when DbFactory.IsNet is set.
			ControlPanelController.ControlPanelLockController.LockPanel();
			ControlPanelController.OnFinishedAddNew += ControlPanelControllerOnFinishedAddNew;
			ControlPanelController.OnAfterDelete += ControlPanelControllerOnAfterDelete;
			ControlPanelController.OnBeforeSave += ControlPanelControllerOnBeforeSave;
			ControlPanelController.OnAfterSave += ControlPanelControllerOnAfterSave;
			ControlPanelController.MasterRecordMoved += ControlPanelControllerMasterRecordMoved;
		}

		#endregion
		/// <summary>
		/// Copies the database's type, precision, scale and default of the From relation onto the
		/// matching ColumnParams. Columns not in PanelParams.Columns are skipped.
		/// </summary>
		private void AdjustTypePrecisionForA2Columns() {
			// Panels without Select or FunSelect have no query to take column types from.
			if(string.IsNullOrEmpty(PanelParams.Select) && string.IsNullOrEmpty(PanelParams.FunSelect)) { return; }
			// A From with "(" is an expression such as a subquery or function call rather than a
			// plain relation name, so its column types are not looked up.
			if(PanelParams.From.Contains("(")) { return; }
			var columnTypes = DbFactory.GetColumnTypes(MyForm.RegexReplace(PanelParams.From));
			foreach(var columnType in columnTypes) {
				if(!PanelParams.Columns.TryGetValue(columnType.Key, out ColumnParams columnParams)) { continue; }
				columnParams.DataType = columnType.Value.Name;
				columnParams.Prec = columnType.Value.Prec;
				columnParams.Scale = columnType.Value.Scale;
				// A new row takes the column's default where its iksys.a2 gives none (Select, as the plain panels ship it).
				if(string.IsNullOrEmpty(columnParams.DefFun) && columnType.Value.Default != null) {
					columnParams.DefFun = "Select";
					columnParams.DefFunPar = "SELECT " + columnType.Value.Default;
				}
				// Only columns with both precision and scale above zero are changed.
				if(columnParams.Prec <= 0 || columnParams.Scale <= 0) { continue; }
				// Turns total precision into the digits before the decimal point: a numeric(12,2)
				// column ends with Prec 10 and Scale 2.
				columnParams.Prec -= columnParams.Scale;
			}
		}
		/// <summary>
		/// Each column both registers its RefreshReceive name with the notification controller and
		/// is built by the strategy its ColumnParams selects.
		/// </summary>
		private void BuildA2Columns() {
			if((PanelParams.Columns != null) && (PanelParams.Columns.Count > 0)) {
				maxHeight = 10;
				foreach(var column in PanelParams.Columns) {
					// Only a non-blank RefreshReceive, after Trim, subscribes the panel to that
					// notification.
					if (!string.IsNullOrEmpty(column.Value.RefreshReceive.Trim())) {
						ControlPanelController.ControlPanelNotifyController.Listen(column.Value.RefreshReceive);
					}
					ControlPanelColumnBuilderStrategyFactory.Create(this, column.Value).Build(this);
				}
			}
			// If no column produced a grid or picture box but the panel has a Select, a default
			// bound grid is created and put into Panel1.
			if((Grid == null) && (PictureBox == null) && !string.IsNullOrEmpty(PanelParams.Select)) {
				EnsureGrid();
				Panel1.Controls.Add(Grid);
			}
		}

		/// <summary>
		/// Alias has the form "Left,size" or "Top,size". For example, "Left,300" docks the control
		/// left with ScaleWidth(300) as its width. A size that does not parse falls back to
		/// Panel1's current width or height.
		/// </summary>
		private void SetDock(Control c) {
			string[] position = PanelParams.Alias.Split(',');
			if(position.Length == 2) {
				string alias = position[0];
				string controlSize = position[1].Trim();
				// The alias part is not trimmed, so "Left" must come first with no leading space.
				switch(alias) {
					case "Left":
						c.Dock = DockStyle.Left;
						c.Left = 0;
						if (!int.TryParse(controlSize, out var leftSize))
						{
							leftSize = Panel1.Width;
						}
						c.Width = LayoutHelper.ScaleWidth(leftSize);
						break;

					case "Top":
						c.Dock = DockStyle.Top;
						c.Top = 0;
						if (!int.TryParse(controlSize, out var topSize))
						{
							topSize = Panel1.Height;
						}
						c.Height = LayoutHelper.ScaleHeight(topSize);
						break;
					default:
						// Any other two-part alias falls back to PanelParams.Dock, which is
						// applied to Grid rather than to c.
						SetDock(PanelParams);
						break;
				}
			}
			else if(c != null) {
				c.Dock = DockStyle.Fill;
			}
			// The control is added to Panel1 through the virtual hook, so derived panels can place
			// it elsewhere.
			if (c != null) Panel1AddControl(c);
		}

		/// <summary>
		/// Override point for where docked content is added; the default is Panel1.
		/// </summary>
		protected virtual void Panel1AddControl(Control c)
		{
			Panel1.Controls.Add(c);
		}

		/// <summary>
		/// Maps the Dock text onto Grid, taking position and size from X, Y, Width and Height. An
		/// empty or unknown value fills.
		/// </summary>
		private void SetDock(PanelParams par) {
			switch(par.Dock) {
				case "Left":
					Grid.Dock = DockStyle.Left;
					Grid.Left = par.X;
					Grid.Width = par.Width;
					break;

				case "Top":
					Grid.Dock = DockStyle.Top;
					Grid.Top = par.Y;
					Grid.Height = par.Height;
					break;

				case "Right":
					Grid.Dock = DockStyle.Right;
					Grid.Left = par.X;
					Grid.Width = par.Width;
					break;

				case "Bottom":
					Grid.Dock = DockStyle.Bottom;
					Grid.Top = par.Y;
					Grid.Height = par.Height;
					break;

				case "None":
					Grid.Dock = DockStyle.None;
					Grid.Left = par.X;
					Grid.Top = par.Y;
					Grid.Width = par.Width;
					Grid.Height = par.Height;
					break;

				default:
					Grid.Dock = DockStyle.Fill;
					break;
			}
		}

		/// <summary>
		/// Finds or creates a tab page in this panel's Panel2 tab control. A new page gets its own
		/// MyPictureBox, which also becomes the Algor's PictureBox. The method always returns true.
		/// </summary>
		public bool MyTabPage(IEdenControl parent, string tabPage, out MyTabPageAdv tabPageAdv) {
			tabPageAdv = null;
			if(tabControl == null) {
				tabControl = new MyTabControlAdv {
					Name = "TabControl"
				};
				Panel2.Controls.Add(tabControl);
			}
			string idTabs;
			// With no name given, the tab is named after the MyTabPageAdv that FindTopControl
			// finds from parent, or after an empty string if there is none.
			if(string.IsNullOrEmpty(tabPage)) {
				string blokName = string.Empty;
				Control tabPageAv = DalvofenBuilder.FindTopControl(parent, typeof(MyTabPageAdv));
				if(tabPageAv != null) {
					blokName = tabPageAv.Text;
				}
				idTabs = blokName;
			} else {
				idTabs = tabPage;
			}
			// Matching is by exact tab text, and the first match wins. A match that is not a
			// MyTabPageAdv gives null here, so a new page is created.
			foreach(TabPageAdv TabsPage in tabControl.TabPages) {
				if(TabsPage.Text != idTabs) { continue; }
				tabPageAdv = TabsPage as MyTabPageAdv;
				break;
			}
			if(tabPageAdv == null) {
				tabPageAdv = new MyTabPageAdv {
					Text = idTabs
				};
				tabControl.TabPages.Add(tabPageAdv);
				var newPictureBox = new MyPictureBox(new PanelParams(), tabPageAdv);
				ControlPanelController.Algor.PictureBox = newPictureBox;
				tabPageAdv.Controls.Add(newPictureBox);
				tabPageAdv.MyPictureBox = newPictureBox;
			}
			return tabPageAdv != null;
		}

		/// <summary>
		/// For these named panels the user cannot drag the splitter. The handler is attached only
		/// when neither half is collapsed.
		/// </summary>
		private void MyControlPanelSplitterMoving(object sender, SplitterCancelEventArgs e) {
			if(Name == "KS01CRM7" || Name == "PS01C" || Name == "PS01A" || Name == "PRO12" || Name == "PRO14" || Name == "PRO16" || Name == "PRO19")
				e.Cancel = true;
		}

		/// <summary>
		/// Shrinks Panel1 so that its lowest grid row is not cut off. Example: Panel1 200 high,
		/// toolstrip 25, rows of 20. The loop stops with heigth 205 and tmp 185, the height of the
		/// rows that fit whole. If SplitterDistance is above 13, it is reduced by 200-185-2 = 13.
		/// </summary>
		private void Panel1Resize(object sender, EventArgs e) {
			resize++;
			// Detached while it runs, because changing SplitterDistance resizes Panel1 and would
			// call this handler again.
			Panel1.Resize -= Panel1Resize;
			if(Grid != null) {
				int heigth = 0;
				if(ToolStrips != null && ToolStrips.Any()) {
					foreach(var item in ToolStrips) {
						heigth += item.Height;
					}
				}
				// tmp keeps the height before the last row added, which is the space that the
				// whole rows use.
				int tmp = 0, j = 0;
				while((heigth <= Panel1.Height) && (j < Grid.Model.RowCount)) {
					tmp = heigth;
					heigth += Grid.Model.RowHeights[j++];
				}
				if((heigth > Panel1.Height) && (SplitterDistance > Panel1.Height - tmp - 2))
					SplitterDistance -= Panel1.Height - tmp - 2;
			}
			Panel1.Resize += Panel1Resize;
		}

		/// <summary>
		/// Only the first few resizes, while the shared counter is at most 4, set Panel2MinSize, to
		/// the smaller of maxHeight and Panel2's current height.
		/// </summary>
		private void Panel2Resize(object sender, EventArgs e) {
			if(resize > 4) { return; }
			resize++;
			// With maxHeight 120 and Panel2 now 80, the minimum becomes 80, so Panel2 is not
			// forced taller than it is.
			var heigth = Math.Min(maxHeight, Panel2.Height);
			if((SplitterDistance >= Panel1MinSize) && (SplitterDistance <= Height - heigth)) {
				Panel2MinSize = heigth;
			}
		}

		/// <summary>
		/// Runs in the constructor when DalvofenBuilder is building a child panel with this name
		/// inside a MyControl host. It links host and panel, registers with the master, and builds
		/// the host's own toolstrip.
		/// </summary>
		protected virtual void BuildSpecificationControls() {
			if(DalvofenBuilder.GetInstance.MyControl != null && DalvofenBuilder.GetInstance.ChildPanelName == Name) {
				DalvofenBuilder.GetInstance.MyControl.Panel = this;
				SpecMasterPanel = DalvofenBuilder.GetInstance.MyControl.GrandPanel as MyControlPanel;
				if(SpecMasterPanel != null) {
					// Picker panels (WstawKropki set) are not added to the master's children, so
					// F6 cycling and ClearDataInSpecChildPanels skip them.
					if(string.IsNullOrEmpty(PanelParams.WstawKropki))
						SpecMasterPanel.SpecChildPanel.Add(this);
					// The panel follows the master's current row when the master has tabs or the
					// host is a movable window.
					if(!string.IsNullOrEmpty(SpecMasterPanel.PanelParams.Tabs) || DalvofenBuilder.GetInstance.MyControl.MoveControl) {
						SpecMasterPanel.ControlPanelController.PositionChanged += TabSpecPositionChanged;
					}
				}
				// Skipped if a toolstrip already exists. Otherwise the strip created here later
				// becomes the first entry that SetToolStrips fills.
				if(ToolStrips == null) {
					ToolStrips = new List<MyToolStrip> { new MyToolStrip(this) };
					Panel1AddToolStrip(ToolStrips[0]);
					MyControl = DalvofenBuilder.GetInstance.MyControl;
					// Movable or nested hosts get close, info and delete buttons; picker hosts get
					// an insert button; otherwise MasterArrows adds previous and next master
					// buttons.
					if(MyControl.MoveControl || MyControl.MasterMyControl != null) {
						ToolStrips[0].Items.Add(MyToolButton.CreateCloseSpec(this, ToolStrips[0]));
						ToolStrips[0].Items.Add(MyToolButton.CreateInfo(this, ToolStrips[0]));
						ToolStrips[0].Items.Add(MyToolButton.CreateUsun(this, ToolStrips[0]));
					}
					if(MyControl.WstawKropki) {
						ToolStrips[0].Items.Add(MyToolButton.CreateWstaw(this, ToolStrips[0]));
					} else if(PanelParams.MasterArrows) {
						ToolStrips[0].Items.Add(MyToolButton.CreateMasterPrev(this, ToolStrips[0]));
						ToolStrips[0].Items.Add(MyToolButton.CreateMasterNext(this, ToolStrips[0]));
					}
				}
			}
		}

		/// <summary>
		/// Override point for where the spec toolstrip is added; the default is Panel1.
		/// </summary>
		protected virtual void Panel1AddToolStrip(MyToolStrip t)
		{
			Panel1.Controls.Add(t);
		}

		/// <summary>
		/// Reloads this detail panel when the master's position changes.
		/// </summary>
		private void TabSpecPositionChanged(object sender, EventArgs e) {
			// Moves made while the master's binding is suspended are ignored;
			// MyControlPanelBindingResumed reloads afterwards.
			if(SpecMasterPanel == null || SpecMasterPanel.ControlPanelController.IsBindingSuspended) return;
			// A detail in its own window (OpenSpec) follows the master's row while it shows; a picker's list does not.
			if(Parent is MyControl { MoveControl: true } mc ? mc.Visible && !mc.WstawKropki : Parent.Parent is MyTabPageAdv myTabPageAdv && myTabPageAdv == SpecMasterPanel.tabControl?.SelectedTab) {
				// A tab that is not selected is not reloaded here; the master's
				// TabControlSelectedIndexChanged reloads it once it is shown.
				ControlPanelController.ReloadData(false, true, false);
			}
		}

		/// <summary>
		/// Places the toolstrips that already exist and builds the ones named in par.ToolStrips. It
		/// then swaps the z-order of the panel's TS2 and TS3 strips, which swaps their docking
		/// order.
		/// </summary>
		protected virtual void SetToolStrips(PanelParams par) {
			// Without a grid, strips built earlier move to Panel2, but only when From is empty or
			// is the one table named here.
			if(Grid == null && ToolStrips != null && ToolStrips.Count > 0) {
				if(string.IsNullOrEmpty(PanelParams.From) || PanelParams.From == "kraty.kr_mapy") {
					foreach(var ts in ToolStrips) {
						Panel2.Controls.Add(ts);
					}
				}
			}
			// par.ToolStrips is a comma list. With "A,B" and one existing strip, A is built into
			// that strip and B gets a new MyToolStrip, in Panel1 when there is a grid and in
			// Panel2 otherwise.
			if(!string.IsNullOrEmpty(par.ToolStrips)) {
				var count = 0;
				var toolStrips = par.ToolStrips.Split(',');
				foreach(var toolStripsSplit in toolStrips) {
					count++;
					if(ToolStrips == null) {
						ToolStrips = new List<MyToolStrip>();
					}
					// Only the first name may reuse ToolStrips[0]; every later name always gets a
					// new strip.
					if(count == 1) {
						if(ToolStrips.Count > 0) {
							DalvofenBuilder.GetInstance.BuildDalvofen(DalvofenBuilder.GetInstance.Sender, toolStripsSplit, ToolStrips[0], false);
						} else {
							var ts = new MyToolStrip(this) { Name = toolStripsSplit };
							if(Grid != null) {
								Panel1.Controls.Add(ts);
							} else {
								Panel2.Controls.Add(ts);
							}
							DalvofenBuilder.GetInstance.BuildDalvofen(DalvofenBuilder.GetInstance.Sender, toolStripsSplit, ts, false);
							ToolStrips.Add(ts);
						}
					} else {
						var ts = new MyToolStrip(this) { Name = toolStripsSplit };
						if(Grid != null) {
							Panel1.Controls.Add(ts);
						} else {
							Panel2.Controls.Add(ts);
						}
						DalvofenBuilder.GetInstance.BuildDalvofen(DalvofenBuilder.GetInstance.Sender, toolStripsSplit, ts, false);
						ToolStrips.Add(ts);
					}
				}
			}
			// The swap needs both strips to be present in Panel1.
			if(Panel1.Controls[Name + "TS3"] == null || Panel1.Controls[Name + "TS2"] == null)
				return;
			var ts3Index = Panel1.Controls.GetChildIndex(Panel1.Controls[Name + "TS3"]);
			var ts2Index = Panel1.Controls.GetChildIndex(Panel1.Controls[Name + "TS2"]);
			Panel1.Controls.SetChildIndex(Panel1.Controls[Name + "TS3"], ts2Index);
			Panel1.Controls.SetChildIndex(Panel1.Controls[Name + "TS2"], ts3Index);
		}

		/// <summary>
		/// Builds a tab page that GetInstance_DalvofenCompleted left marked Build. Clearing the
		/// flag first makes each page build only once.
		/// </summary>
		public void MyTabPageBuild(MyTabPageAdv tabPage) {
			if(!tabPage.Build) {
				return;
			}
			// The page is hidden and its layout suspended until building and wiring are done.
			tabPage.Build = false;
			tabPage.SuspendLayout();
			tabPage.Visible = false;
			var ctrl = (MyControl)tabPage.Controls[0];
			// The builder's MyControl and ChildPanelName are set only for this BuildDalvofen call,
			// so the child's BuildSpecificationControls links to this panel as its master.
			DalvofenBuilder.GetInstance.MyControl = ctrl;
			DalvofenBuilder.GetInstance.ChildPanelName = tabPage.Param[1];
			DalvofenBuilder.GetInstance.BuildDalvofen(this, tabPage.Param[0], ctrl);
			tabPage.Text = ctrl.Panel.PanelParams.Tekst;
			// Cleared right away so panels built later are not taken as children of this one.
			DalvofenBuilder.GetInstance.MyControl = null;
			DalvofenBuilder.GetInstance.ChildPanelName = null;
			if(ctrl.Panel.Grid != null) {
				tabPage.FocusControl = ctrl.Panel.Grid;
			}
			ctrl.Panel.ControlPanelController.RunAlgorAv(1);
			// These handlers reload the selected tab after binding resumes, after a tab change,
			// after edit ends and when a refresh field changes.
			ControlPanelController.BindingResumed += MyControlPanelBindingResumed;
			tabControl.SelectedIndexChanged += TabControlSelectedIndexChanged;
			ControlPanelController.IsEditChanged += MyControlPanelIsEditChanged;
			ColumnChanged += TabsDataTableColumnChanged;
			ctrl.Panel.tabRefreshFields = new List<string>();
			// Param holds "dalvofen,childPanel,field...", so entries from index 2 on are the
			// child's refresh fields.
			if(tabPage.Param.Length > 2) {
				for(var i = 2; i < tabPage.Param.Length; i++) {
					ctrl.Panel.tabRefreshFields.Add(tabPage.Param[i]);
				}
			}
			if(ctrl.Panel.PictureBox != null) {
				ListPictureBox.Add(ctrl.Panel.PictureBox);
			}
			if(ctrl.Panel.Panel2.Controls["pictureBox"] != null) {
				ListPictureBox.Add(ctrl.Panel.Panel2.Controls["pictureBox"] as MyPictureBox);
			}
			if(ctrl.Panel.Panel1.Controls["pictureBox"] != null) {
				ListPictureBox.Add(ctrl.Panel.Panel1.Controls["pictureBox"] as MyPictureBox);
			}
			tabPage.Visible = true;
			tabPage.ResumeLayout();
		}

		/// <summary>
		/// Shows or hides the tabs whose Param[0] equals tabsName, then selects the first tab.
		/// Pages already in the wanted state are skipped.
		/// </summary>
		public void SetHideTabs(string tabsName, bool hide) {
			if(tabControl == null) { return; }
			for(var i = 0; i < tabControl.TabCount; i++) {
				var myTabPageAdv = (MyTabPageAdv)tabControl.TabPages[i];
				// For KESPR02 the page titled "Sprawozdania" is matched by its text, not by its
				// definition name.
				if(tabControl.TabPages[i].Text.Trim() == "Sprawozdania" && tabsName == "KESPR02") {
					myTabPageAdv.TabVisible = !hide;
					continue;
				}
				if(myTabPageAdv.Param?[0] != tabsName || myTabPageAdv.TabVisible == !hide) {
					continue;
				}
				myTabPageAdv.TabVisible = !hide;
				if(tabsName == "KESPR02S" && myTabPageAdv.TabVisible) {
					tabControl.TabPages[2].Focus();
				}
			}
			// Outside KESPR02, Panel2 is shown or hidden with the first tab, so an invisible first
			// tab leaves an empty Panel2 hidden.
			tabControl.SelectedIndex = 0;
			if(Name == "KESPR02") return;
			if(!((MyTabPageAdv) tabControl.TabPages[0]).TabVisible) {
				Panel2.Hide();
			} else {
				Panel2.Show();
			}
		}

		/// <summary>
		/// Second setup phase, run once after DalvofenBuilder has built the whole definition, so
		/// that sibling, master and host controls all exist.
		/// </summary>
		public void GetInstance_DalvofenCompleted(object sender, EventArgs e) {
			// Detaches at once; this handler must run only once per panel.
			DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
			// A panel not yet placed in a form cannot reach the form's variables or list, so setup
			// stops.
			if(MyForm == null) {
				return;
			}
			MyControl = EdenControlsEventMethods.MyKropki(Parent);
			// Form variables are copied into the algorithm. A key ":rok" becomes "rok", and string
			// values lose single quotes.
			foreach(var entry in MyForm.Interview) {
				ControlPanelController.Algor.DodajZmienna(entry.Key.Replace(":", string.Empty), entry.Value is string ? entry.Value.ToString().Replace("'", string.Empty) : entry.Value);
			}
			ControlPanelController.Algor.DodajZmienna("keySave", "");
			// Marks the panel's AvAlgor step as pending until it runs near the end of this method.
			ControlPanelController.Av0Pending = PanelParams.AvAlgor;
			// First load, unless settings mark this panel as not loading data.
			if(Grid != null && !SettingsHelper.IsPanelDontLoadData(PanelParams.ObjectName)) {
				ControlPanelController.ReloadData(false, true, false);
			}
			// A half with no content is collapsed. Panel2 also stays open for a configured
			// splitter, a picture box, a tab control or a tab list.
			Panel1Collapsed = Grid == null && Panel1.Controls.Count == 0;
			Panel2Collapsed = PanelParams.SplitterDistance == 0 && PictureBox == null && Panel2.Controls.Count == 0 && tabControl == null && string.IsNullOrEmpty(PanelParams.Tabs);
			// A panel with only Panel1 content and no grid gets a filling picture box in Panel1.
			if(!Panel1Collapsed && Panel2Collapsed && Grid == null) {
				PictureBox = new MyPictureBox(PanelParams, Panel1) {
					Parent = Panel1,
					Dock = DockStyle.Fill
				};
				ControlPanelController.Algor.PictureBox = PictureBox;
				Panel1.Controls.Add(PictureBox);
				PictureBox.BringToFront();
			}
			// Resize and splitter handlers are needed only when both halves show.
			if(!Panel1Collapsed && !Panel2Collapsed) {
				Panel1.Resize += Panel1Resize;
				Panel2.Resize += Panel2Resize;
				SplitterMoving += MyControlPanelSplitterMoving;
			}
			BringToFront();
			MyDockPanel?.BringToFront();
			ControlPanelController.RunAlgor(Name, TabsHeight);
			// def is true when the tab control is created here, and then every page is built now.
			// If it existed already, pages are only marked Build and MyTabPageBuild builds each
			// one later.
			var def = false;
			if(!string.IsNullOrEmpty(PanelParams.Tabs)) {
				if(tabControl == null) {
					tabControl = new MyTabControlAdv {
						Name = "TabControl"
					};
					Panel2.Controls.Add(tabControl);
					def = true;
				}
				// For ZR01 the enclosing tab page is stored on the form while the tabs build; it
				// is cleared again below.
				if(Name == "ZR01") {
					MyForm.CurrentTabPageAdv = DalvofenBuilder.FindTopControl(Parent, typeof(TabPageAdv));
				}
				// Tabs are separated by "|", each as "dalvofen,childPanel[,refreshField...]". A tab
				// whose definition fails BuildDalvofenTest is left out.
				var tabs = PanelParams.Tabs.Split('|');
				foreach(var tab in tabs) {
					var tabparam = tab.Split(',');
					if(DalvofenBuilder.GetInstance.BuildDalvofenTest(tabparam[0])) {
						var myTabPageAdv = new MyTabPageAdv();
						// A KESPR02S tab always goes first; other tabs keep their order.
						if (tabparam[0] == "KESPR02S")
							tabControl.TabPages.Insert(0, myTabPageAdv);
						else
							tabControl.TabPages.Add(myTabPageAdv);
						// Each page hosts a MyControl named after the full tab definition string.
						var ctrl = new MyControl(null, new Rectangle(), this, true);
						myTabPageAdv.Controls.Add(ctrl);
						ctrl.Name = tab;
						// Lazy pages take their caption from the A1 definition; pages built now
						// take it from the built panel.
						if(!def) {
							myTabPageAdv.Build = true;
							myTabPageAdv.Param = tabparam;
							myTabPageAdv.ControlPanel = this;
							myTabPageAdv.Text = DalvofenBuilder.GetInstance.A1[tabparam[0]].Tekst;
							myTabPageAdv.Param = tabparam;
						} else {
							// Same linking and wiring as MyTabPageBuild.
							DalvofenBuilder.GetInstance.MyControl = ctrl;
							DalvofenBuilder.GetInstance.ChildPanelName = tabparam[1];
							DalvofenBuilder.GetInstance.BuildDalvofen(this, tabparam[0], ctrl);
							myTabPageAdv.Text = ctrl.Panel.PanelParams.Tekst;
							DalvofenBuilder.GetInstance.MyControl = null;
							DalvofenBuilder.GetInstance.ChildPanelName = null;
							if(ctrl.Panel.Grid != null) {
								myTabPageAdv.FocusControl = ctrl.Panel.Grid;
							}
							ctrl.Panel.ControlPanelController.RunAlgorAv(1);
							myTabPageAdv.Param = tabparam;
							ControlPanelController.BindingResumed += MyControlPanelBindingResumed;
							tabControl.SelectedIndexChanged += TabControlSelectedIndexChanged;
							ControlPanelController.IsEditChanged += MyControlPanelIsEditChanged;
							ColumnChanged += TabsDataTableColumnChanged;
							ctrl.Panel.tabRefreshFields = new List<string>();
							if(tabparam.Length > 2) {
								for(var i = 2; i < tabparam.Length; i++) {
									ctrl.Panel.tabRefreshFields.Add(tabparam[i]);
								}
							}
							if (ctrl.Panel.PictureBox != null) {
								ListPictureBox.Add(ctrl.Panel.PictureBox);
							}
							if(ctrl.Panel.Panel2.Controls["pictureBox"] != null) {
								ListPictureBox.Add(ctrl.Panel.Panel2.Controls["pictureBox"] as MyPictureBox);
							}
							if(ctrl.Panel.Panel1.Controls["pictureBox"] != null) {
								ListPictureBox.Add(ctrl.Panel.Panel1.Controls["pictureBox"] as MyPictureBox);
							}
						}
					}
				}
				MyForm.CurrentTabPageAdv = null;
			}
			// Filter entries are separated by "|". "dalvofen,childPanel,direction,field..." adds a
			// child panel with a splitter. An entry starting "#," adds a child wrapped in a
			// MyDockPanel2.
			if(!string.IsNullOrEmpty(PanelParams.Filter)) {
				// Running sizes for splitters placed outside the panel, in Parent; each added
				// child's width and height are added after its splitter.
				var dockLeftX = Dock;
				var dockLeftW = Width;
				var dockLeftH = Height;
				var dockSplit = DockStyle.Fill;
				var splitW = 800;
				var splitH = 800;
				if(PanelParams.IsSelection) {
					dockSplit = MyDockPanel.Dock;
					splitW = MyDockPanel.Width;
					splitH = MyDockPanel.Height;
				} else if(Grid != null) {
					dockSplit = Grid.Dock;
					splitW = Grid.Width;
					splitH = Grid.Height;
				}
				// Direction 1 places the child inside Panel1 next to the grid or MyDockPanel; any
				// other direction places it in Parent, next to this whole panel.
				foreach(var filterItems in PanelParams.Filter.Split('|')) {
					// The padding makes indexes up to 3 exist: "X,Y" becomes "X,Y,,," and splits
					// into X, Y and three blanks, so direction parses as 0.
					var filterItemsArray = (filterItems + ",,,").Split(',');
					if (!filterItems.StartsWith("#,")) {
						if(!int.TryParse(filterItemsArray[2].Trim(), out var direction)) {
							direction = 0;
						}
						// A child panel name unknown to A1 stops processing of all remaining
						// filter entries.
						if(!DalvofenBuilder.GetInstance.A1.TryGetValue(filterItemsArray[1], out var par))
							break;
						if(direction == 1) {
							var split = new MySplitter(dockSplit, splitW, splitH);
							Panel1.Controls.Add(split);
							splitW += par.Width;
							splitH += par.Height;
						} else {
							var split = new MySplitter(dockLeftX, dockLeftW, dockLeftH);
							Parent.Controls.Add(split);
							dockLeftW += par.Width;
							dockLeftH += par.Height;
						}
						var ctrl = new MyControl(null, new Rectangle(), this, true);
						DalvofenBuilder.GetInstance.MyControl = ctrl;
						DalvofenBuilder.GetInstance.ChildPanelName = filterItemsArray[1];
						if (direction == 1)
						{
							Panel1.Controls.Add(ctrl);
						}
						else
						{
							Parent.Controls.Add(ctrl);
						}
						DalvofenBuilder.GetInstance.BuildDalvofen(this, filterItemsArray[0], ctrl);
						DalvofenBuilder.GetInstance.MyControl = null;
						DalvofenBuilder.GetInstance.ChildPanelName = null;
						ctrl.Panel.ControlPanelController.RunAlgorAv(1);
						ctrl.Name = filterItems;
						// The child reloads on every master move outside a binding suspension and
						// again when binding resumes. These lambdas stay attached for the panel's
						// life.
						ControlPanelController.PositionChanged += (a, b) => {
							if(!ControlPanelController.IsBindingSuspended)
								ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
						};
						ControlPanelController.BindingResumed += () => {
							ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
						};
						ControlPanelController.IsEditChanged += MyControlPanelIsEditChanged;
						ColumnChanged += TabsDataTableColumnChanged;
						ctrl.Panel.tabRefreshFields = new List<string>();
						// Refresh fields start at index 2, so the direction value and the padding
						// blanks are in the list too.
						if(filterItemsArray.Length > 2) {
							for(var i = 2; i < filterItemsArray.Length; i++) {
								ctrl.Panel.tabRefreshFields.Add(filterItemsArray[i]);
							}
						}
						ctrl.BringToFront();
					} else {
						// For "#," entries every index is shifted by one: dalvofen, child panel,
						// direction, width.
						if(!int.TryParse(filterItemsArray[3].Trim(), out var direction)) {
							direction = 0;
						}
						if(!DalvofenBuilder.GetInstance.A1.TryGetValue(filterItemsArray[2], out var par))
							break;
						var ctrl = new MyControl(null, new Rectangle(), this, true);
						DalvofenBuilder.GetInstance.MyControl = ctrl;
						DalvofenBuilder.GetInstance.ChildPanelName = filterItemsArray[2];
						Parent.Controls.Add(ctrl);
						DalvofenBuilder.GetInstance.BuildDalvofen(this, filterItemsArray[1], ctrl);
						DalvofenBuilder.GetInstance.MyControl = null;
						DalvofenBuilder.GetInstance.ChildPanelName = null;
						ctrl.Panel.ControlPanelController.RunAlgorAv(1);
						ctrl.Tag = par.Tekst;
						ControlPanelController.PositionChanged += (a, b) => {
							if(!ControlPanelController.IsBindingSuspended) ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
						};
						ControlPanelController.BindingResumed += () => {
							ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
						};
						ControlPanelController.IsEditChanged += MyControlPanelIsEditChanged;
						ColumnChanged += TabsDataTableColumnChanged;
						ctrl.Panel.tabRefreshFields = new List<string>();
						if(filterItemsArray.Length > 4) {
							for(var i = 4; i < filterItemsArray.Length; i++) {
								ctrl.Panel.tabRefreshFields.Add(filterItemsArray[i]);
							}
						}
						// Width example: "#,D,P,1,300" gives 300; "#,D,P" pads to "#,D,P,,," and
						// the blank fails to parse, giving 400.
						if(!int.TryParse(filterItemsArray.Length > 4 ? filterItemsArray[4] : "400", out var w)) {
							w = 400;
						}
						// The MyDockPanel2 joins the first control of Panel1 (direction 1) or
						// Panel2 with the new child.
						MyDockPanel2 dock2;
						if(direction == 1) {
							dock2 = new MyDockPanel2(Panel1.Controls[0], ctrl, w, this);
							Panel1.Controls.Add(dock2);
							dock2.BringToFront();
						} else {
							dock2 = new MyDockPanel2(Panel2.Controls[0], ctrl, w, this);
							Panel2.Controls.Add(dock2);
							dock2.BringToFront();
						}
						ctrl.BringToFront();
					}
				}
			}
			// Detail panels clear themselves whenever their master suspends binding.
			if(IsSpec) {
				SpecMasterPanel.ControlPanelController.BindingSuspended += OnSpecMasterPanelOnBindingSuspended;
			}
			SetSplitter();
            // Initial toolstrip combo values and text box texts become algorithm variables named
            // after the items.
            if(ToolStrips != null) {
				foreach(var toolstrip in ToolStrips) {
					foreach(ToolStripItem item in toolstrip.Items) {
						var combo = item as MyToolStripComboBox;
						if(combo != null) {
							ControlPanelController.Algor.DodajZmienna(item.Name, combo.InitialValue);
						}
						if(item is ToolStripTextBox) {
							ControlPanelController.Algor.DodajZmienna(item.Name, item.Text);
						}
					}
				}
			}
			// The pending AvAlgor step runs now, then step 3, and step 3 runs again on every
			// position change.
			if(PanelParams.AvAlgor) {
                ControlPanelController.RunAlgor(Name, 0);
                ControlPanelController.Av0Pending = false;
                ControlPanelController.RunAlgorAv(3);
                ControlPanelController.PositionChanged += BindingSourcePositionChanged;
			}
			// Only top-level panels take the focus on setup.
			if(SpecMasterPanel == null) {
                SetGridFocus(true);
			}
			MyForm.ListControlPanel.Add(this);

			// The lock flag Blokada can only be raised by these checks: a locked child, an archive
			// form for BlockArchive panels, or a read-only user.
			if (MyControlChild?.Panel != null &&
				MyControlChild.Panel.ControlPanelController.ControlPanelLockController.Blokada) {
				ControlPanelController.ControlPanelLockController.Blokada = true;
			}

			if(MyForm.ArchiveMc && PanelParams.BlockArchive) {
                ControlPanelController.ControlPanelLockController.Blokada = true;
			}
			if(!ControlPanelController.ControlPanelLockController.Blokada && UserDataProvider.UserReadOnly) {
                ControlPanelController.ControlPanelLockController.Blokada = true;
			}
			// Form permissions apply only when nothing above has locked the panel; HS20 and HS22
			// are exempt.
			if (!ControlPanelController.ControlPanelLockController.Blokada &&
				DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue(MyForm.Name, out var cp) &&
				Name != "HS20" && Name != "HS22") {
				ControlPanelController.ControlPanelLockController.Blokada = cp.ReadOnly;
			}

            // Loaded once per panel: one working time per kodskl for the year ":rok", or the
            // current year. Hours 7 and minutes 5 give "7:05".
            if (Name == "HR05V2BZ" && HarmBz.Count == 0)
			{
				using (IDbCommand cmd = GetCommand(" SELECT distinct on (kodskl) kodskl,praca_godz::text||':'||lpad(praca_min::text,2,'0')::text FROM ka_harmsla WHERE rok=:rok order by kodskl "))
				{
					int rok = (int)MyForm.ReadView(":rok", DateTime.Now.Year);
					cmd.Parameters.Add(GetDataParameter("rok", rok));
					try
					{
						using (IDataReader rdr = cmd.ExecuteReader())
						{
							while (rdr.Read())
							{
								HarmBz.Add(rdr[0].ToString(), rdr[1].ToString());
							}
						}
					}
					catch (Exception ex)
					{
						// A read error is shown to the user and setup carries on.
						Messages.ShowError(ex.Message, "Błąd przy czytaniu harmBZ");
					}
				}
			}
			gridHiddenTabs.ForEach(x => ControlPanelController.Algor.HidePage(x, true));
			// For these panels the user-level lock decides, again only if nothing locked the panel
			// already.
			if (!ControlPanelController.ControlPanelLockController.Blokada && (Name == "KR01" || Name == "KR02" || Name == "KR03" || Name == "KR04" || Name == "KR05"))
			{
				ControlPanelController.ControlPanelLockController.Blokada = ControlPanelController.ControlPanelLockController.UserBlokada(true);
			}
			Cursor.Current = Cursors.Default;

			if (Grid != null)
			{
				// A grid with a barcode status takes scanned codes from the form's BarCodeScanned
				// event.
				if (!string.IsNullOrEmpty(Grid.BarcodeStatus()))
				{
					barcodeForm = MyForm;
					barcodeForm.BarCodeScanned += Grid.ProcessBuffer;
				}
			}

			// Attached only now, so the enclosing tab page learns of this panel only after setup.
			Enter += MyControlPanel_Enter;
		}

		/// <summary>
		/// Empties this detail panel while its master's binding is suspended, so it shows no rows
		/// of another master record.
		/// </summary>
		protected virtual void OnSpecMasterPanelOnBindingSuspended() {
			if(Grid == null) {
				return;
			}
			Grid.BeginUpdate();
			ControlPanelController.Clear();
			Grid.EndUpdate();
			if(BindedControls == null) { 
				return; 
			}
			// Each bound control's BindableProperty is set to DBNull through reflection; a control
			// without such a property is skipped.
			foreach(var item in BindedControls) {
				item.Value.GetType().GetProperty(item.Value.BindableProperty)?.SetValue(item.Value, DBNull.Value, null);
			}
		}

		/// <summary>
		/// Remembers this panel as the control to focus when its enclosing tab page is shown again.
		/// </summary>
		private void MyControlPanel_Enter(object sender, EventArgs e) {
			MyTabPageAdv activeTab = DalvofenBuilder.FindTopControl(this, typeof(MyTabPageAdv)) as MyTabPageAdv;
            if(activeTab != null) { 
				activeTab.FocusControl = this;
			}
		}

		/// <summary>
		/// Recomputes maxHeight from the lowest MyTextBox in PictureBox, then redoes the layout
		/// steps of the setup phase. PictureBox must not be null.
		/// </summary>
		public void NewSizePanel() {
			var mc = true;
			foreach(Control ctrl in PictureBox.Controls) {
				if(!(ctrl is MyTextBox)) { continue; }
				if(mc) {
					mc = false;
					maxHeight = 0;
				}
				// A text box at Top 100 and Height 20 needs 100+20+30+50 = 200. With no text box,
				// the old maxHeight stays.
				maxHeight = Math.Max(maxHeight, ctrl.Top + ctrl.Height + TabsHeight + 50);
			}
			// Resetting the counter lets Panel2Resize apply the new minimum again.
			resize = 0;
			Splitter = 0;
			if(!Panel1Collapsed && Panel2Collapsed && Grid == null) {
				PictureBox = new MyPictureBox(PanelParams, Panel1) {
					Parent = Panel1,
					Dock = DockStyle.Fill
				};
				ControlPanelController.Algor.PictureBox = PictureBox;
				Panel1.Controls.Add(PictureBox);
				PictureBox.BringToFront();
			}
			if(!Panel1Collapsed && !Panel2Collapsed) {
				Panel1.Resize += Panel1Resize;
				Panel2.Resize += Panel2Resize;
				SplitterMoving += MyControlPanelSplitterMoving;
			}
			BringToFront();
			MyDockPanel?.BringToFront();
			// With a grid, the panel moves to its last record.
			if(Grid != null) {
                ControlPanelController.LastRecord();
			}
		}

		/// <summary>
		/// While the master is being edited, a change of one of the selected tab's refresh fields
		/// reloads that tab. The event comes from InvokeColumnChanged.
		/// </summary>
		private void TabsDataTableColumnChanged(string columnName) {
			if (!ControlPanelController.IsEdit || tabControl == null)
				return;
			var ctrl = tabControl.SelectedTab.Controls[0] as MyControl;
				if(ctrl == null) {
					return;
				}
			if(!ctrl.Panel.tabRefreshFields.Contains(columnName))
				return;
			ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
		}

		/// <summary>
		/// When editing ends, the selected tab reloads so it shows the saved master row.
		/// </summary>
		private void MyControlPanelIsEditChanged(MyControlPanel sender) {
			if(!ControlPanelController.IsEdit) {
				ReloadCurrentTab();
			}
		}

		private void TabControlSelectedIndexChanged(object sender, EventArgs e) {
			ReloadCurrentTab();
			SetGridFocus();
		}

		private void MyControlPanelBindingResumed() {
			ReloadCurrentTab();
		}

		/// <summary>
		/// Reloads the panel in the selected tab's first control, if it is a MyControl, then
		/// refreshes the RTF editors of the named panels.
		/// </summary>
		private void ReloadCurrentTab() {
			var ctrl = tabControl?.SelectedTab?.Controls[0] as MyControl;
			if(ctrl == null) return;
			ctrl.Panel.ControlPanelController.ReloadData(false, true, false);
			if(Name == "PRS08") {
				(DalvofenBuilder.FindBottomControl(this, "rtf") as RichTextBoxEditorP)?.CheckRTF(true, false);
			}
			if(Name == "PRR01P" || Name == "PRR02P") {
				if(Panel2.Controls.Count > 0) {
					if(Panel2.Controls[0] is MyTabControlAdv) {
						(DalvofenBuilder.FindBottomControl(((MyTabControlAdv)Panel2.Controls[0]).SelectedTab, "rtf") as RichTextBoxEditorP)?.CheckRTF(true, false);
					}
				}
			}
		}

		/// <summary>
		/// Only the first toolstrip is searched, and every item with that name is reloaded.
		/// </summary>
		public void ReloadComboData(string name) {
			if(ToolStrips == null || !ToolStrips.Any()) {
				return;
			}
			foreach(ToolStripItem it in ToolStrips[0].Items) {
				if(it.Name != name) {
					continue;
				}
				(it as MyToolStripComboBox)?.ReloadData();
				(it as MyToolCombo)?.ReloadData();
			}
		}

		/// <summary>
		/// Sets the shown text of every combo with this name on the first toolstrip.
		/// </summary>
		public void SelectedTextComboData(string name, string text) {
			if(ToolStrips == null || ToolStrips.Count <= 0) {
				return;
			}
			foreach(ToolStripItem it in ToolStrips[0].Items) {
				if(!(it is MyToolStripComboBox tsc)) {
					continue;
				}
				if(it.Name != name) {
					continue;
				}
				tsc.SelectedText = text;
			}
		}

		/// <summary>
		/// Reloads combos with this name on the first toolstrip using the given select text.
		/// </summary>
		internal void ReloadComboData(string name, string select) {
			if(ToolStrips == null || ToolStrips.Count <= 0) {
				return;
			}
			foreach(ToolStripItem it in ToolStrips[0].Items) {
				if(it.Name != name) {
					continue;
				}
				(it as MyToolStripComboBox)?.ReloadData(select);
			}
		}

		/// <summary>
		/// Reapplies the CbSelect lookup of every column: grid columns ("G") through
		/// SetDataColHelper, bound text boxes ("E") through SetDataCombo and a fresh read of their
		/// binding.
		/// </summary>
		public void RefreshColumn() {
			foreach(var column in PanelParams.Columns) {
				var value = column.Value;
				switch (value.GridEdit) {
					case "G": {
						var sIgrid = Grid.GetColStyleInfo(value.MappingName);
						SetDataColHelper.SetDataCol(value.CbSelect, this, sIgrid, value.MappingName, Name, null);
						break;
					}
					// BindedControls must contain every "E" column's mapping name, or the indexer
					// throws.
					case "E" when BindedControls[value.MappingName] is MyTextBox me: {
						me.SetDataCombo(value.CbSelect);
						if(me.DataBindings.Count > 0) {
							me.DataBindings[0].ReadValue();
						}
						break;
					}
				}
				// Columns with a selection list also refresh the selection grid's drop-down
				// source.
				if(value.LpSelekcja > 0) {
					MySelectionGrid.SetSelectionDropDownDataSource(PanelParams.Columns[value.MappingName]);
				}
			}
		}

		/// <summary>
		/// Keeps the focus in this panel while a record is edited, and keeps it inside a shown
		/// movable host it would otherwise leave.
		/// </summary>
		private void MyControlPanelValidating(object sender, CancelEventArgs e) {
			Control fc = null;
			// The native focus handle gives the control that is getting the focus; it stays null
			// if the handle is no managed control.
			var h = NativeMethods.GetFocus();
			if(h != IntPtr.Zero) {
				fc = FromHandle(h);
			}
			if(MyForm == null) {
				return;
			}
			// While editing, leaving is refused unless one of the form's pop-ups or a picker is
			// open, and the focus goes back to the grid.
			if(ControlPanelController.IsEdit) {
				if(DroppedKropki || MyForm.MyMonthCalendar.Visible || MyForm.MyTimePicker.Visible || MyForm.MyListBox.Visible) {
					return;
				}
				e.Cancel = true;
				Grid?.Focus();
				return;
			}
			// Focus in no control of this form leaves no host here (Mono validates every panel of a form it closes: at logout
			// the focus is in the main window, or nowhere once it closed).
			if(MyForm == null || MyForm.NoValidMyControl || fc?.FindForm() != MyForm) { return; }
			{
				// cmc is the nearest movable MyControl that holds the new focus, or the form if
				// there is none.
				var cmc = fc;
				while((cmc != null) && !(cmc is MyForm)) {
					if(cmc is MyControl mc && mc.MoveControl) {
						break;
					}
					cmc = cmc.Parent;
				}
				// Climbing from this panel up to cmc visits every container the focus would leave.
				Control c = this;
				while((c != null) && (c != cmc)) {
					// Focus may not leave a shown movable host (a closed one lets it go), unless it sits on a tab page whose tab
					// control is tagged OpenTab, or the focus goes to the SELEKCJAKONTR picker.
					if(c is MyControl { MoveControl: true, Visible: true } mc && !(fc is MyTabControlAdv) && mc.Name != "MyInputBox") {
						if(mc.Parent is TabPageAdv) {
							if(mc.Parent.Parent is MyTabControlAdv myTabControlAdv && (myTabControlAdv.Tag == null || !myTabControlAdv.Tag.ToString().Contains("OpenTab"))) {
								if(!(fc is MyControl mc1 && mc1.Panel.Name == "SELEKCJAKONTR"))
									e.Cancel = true;
							}
						} else {
							e.Cancel = true;
						}
					}
					c = c.Parent;
				}
			}
		}

		/// <summary>
		/// Where a panel refuses to let the focus go (above), Mono's ContainerControl takes that panel as the active control of
		/// the one the focus went to, though it lies outside it, and selects it at that one's next focus message: "Cannot activate
		/// invisible or disabled control". The focus goes back to the refusing panel, as Windows Forms keeps it there.
		/// </summary>
		protected override void WndProc(ref Message m) {
			// An ActiveControl outside this panel is the case the summary describes; the base
			// handler is skipped.
			if(m.Msg == 0x0007 && ActiveControl != null && !Contains(ActiveControl)) {
				ActiveControl.Focus();
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Gives the active-panel flag back to the master when the focus leaves.
		/// </summary>
		private void MyControlPanelLeave(object sender, EventArgs e) {
			// Leaving for a contractor-person cell's pop-up during editing keeps the panel marked
			// active.
			if (ControlPanelController.IsEdit && Grid?.CurrentCell != null && Grid.CurrentCell.Renderer.CurrentStyle.CellType == "MyKontrPerso")
				return;
			FocusActive = false;
			OnIsFocusChanged();
			if (SpecMasterPanel == null) return;
			SpecMasterPanel.FocusActive = true;
			SpecMasterPanel.OnIsFocusChanged();
		}

		/// <summary>
		/// Entering during an edit leaves the focus flags unchanged.
		/// </summary>
		private void MyControlPanelEnter(object sender, EventArgs e) {
			if(ControlPanelController.IsEdit) {
				return;
			}
			FocusActive = true;
			OnIsFocusChanged();
		}

		private void MyControlPanelVisibleChanged(object sender, EventArgs e) {
			if(Visible) {
				SetSplitter();
			}
		}

		/// <summary>
		/// Applies the configured splitter distance, or else gives Panel2 exactly maxHeight.
		/// </summary>
		public void SetSplitter() {
			try {
				if(PanelParams.SplitterDistance > 0) {
					var varCtrl = PanelParams.VarCtrl;
					// A panel is built before its tab gives it a size, and Mono keeps a distance it then clamps (scaled as
					// the panel grows, cut while it is small): the distance is set again as the panel is resized, once it holds it.
					if((varCtrl.HasFlag(PanelVarCtrlType.Vertical) ? Width : Height) < PanelParams.SplitterDistance + SplitterWidth + Panel1MinSize) return;
					// ReverseSplitter measures from the far edge: Height 600 and distance 150 set
					// SplitterDistance to 450.
					SplitterDistance = varCtrl.HasFlag(PanelVarCtrlType.ReverseSplitter)
						? (varCtrl.HasFlag(PanelVarCtrlType.Vertical) ? Width : Height) - PanelParams.SplitterDistance
						: PanelParams.SplitterDistance;
				} else if(Height - maxHeight > 0) {
					SplitterDistance = Height - maxHeight;
					Panel2MinSize = maxHeight;
				}
			} catch {
			}
		}

		/// <summary>
		/// Returns the SelectedValue of the first combo with this name on the first toolstrip, or
		/// DBNull when there is none.
		/// </summary>
		public object GetComboValue(string p) {
			object ret = DBNull.Value;
			if(ToolStrips == null || ToolStrips.Count <= 0) {
				return ret;
			}
			foreach(ToolStripItem it in ToolStrips[0].Items) {
				if(it.Name != p) {
					continue;
				}
				if(it is MyToolStripComboBox tb && tb.ComboBox != null) {
					return tb.ComboBox.SelectedValue;
				}
			}
			return ret;
		}

		/// <summary>
		/// Checks grid columns first, then bound edit controls, then labels in PictureBox. A panel
		/// without a grid always answers false.
		/// </summary>
		public bool GetHideColumn(string mappingName) {
			if(Grid == null) {
				return false;
			}
			if(Grid.Binder.NameToField(mappingName) > -1) {
				return Grid.Model.HideCols[mappingName];
			}
			if(BindedControls != null && BindedControls.ContainsKey(mappingName)) {
				return ((MyPictureBox)((Control)BindedControls[mappingName]).Parent).GetHideEdit(mappingName);
			}
			if(PictureBox == null) return false;
			for(var i = 0; i < PictureBox.Controls.Count; i++) {
				if(PictureBox.Controls[i] is DynamicLabel myLabelBox && myLabelBox.Name == mappingName) {
					return ((MyPictureBox)myLabelBox.Parent).GetHideEdit(mappingName);
				}
				if(PictureBox.Controls[i] is MyLabelBox myLabelBox1 && myLabelBox1.Name == mappingName) {
					return ((MyPictureBox)myLabelBox1.Parent).GetHideEdit(mappingName);
				}
			}
			return false;
		}

		/// <summary>
		/// Hides or shows a field where GetHideColumn finds it. Bound controls must be MyTextBox
		/// children of a MyPictureBox for the casts to hold.
		/// </summary>
		public void SetHideColumn(string mappingName, bool hide, bool menuContext = true) {
			if(Grid == null) {
				return;
			}
			if(Grid.Binder.NameToField(mappingName) > -1) {
				Grid.Model.HideCols[mappingName] = hide;
				if(menuContext) { 
					Grid.SetHideColumnContextMenu();
				}
			} else if(BindedControls != null && BindedControls.ContainsKey(mappingName)) {
				IEdenBindable mt = BindedControls[mappingName];
				((MyPictureBox)((MyTextBox)mt).Parent).HideEdit(mappingName, hide);
				mt.Visible = !hide;
				((MyPictureBox)((MyTextBox)mt).Parent).Invalidate();
			} else if(PictureBox != null) {
				for(var i = 0; i < PictureBox.Controls.Count; i++) {
					if(PictureBox.Controls[i] is DynamicLabel myLabelBox && myLabelBox.Name == mappingName) {
						myLabelBox.Visible = !hide;
						((MyPictureBox)myLabelBox.Parent).HideEdit(mappingName, hide);
					}
					if(!(PictureBox.Controls[i] is MyLabelBox myLabelBox1) || myLabelBox1.Name != mappingName) {
						continue;
					}
					myLabelBox1.Visible = !hide;
					((MyPictureBox)myLabelBox1.Parent).HideEdit(mappingName, hide);
				}
			}
            // The MyDockPanel's own copy of the column follows the same state.
            if(MyDockPanel != null) {
				MyDockPanel.SetHideColumn(mappingName, hide);
			}
		}

		/// <summary>
		/// Each call makes MyDockPanel 150 px shorter and moves to the last record; algorithm step
		/// 31 runs in every case.
		/// </summary>
		public void FixSplitter() {
			if(MyDockPanel != null) {
				Panel1.Refresh();
				MyDockPanel.Bounds = new Rectangle(MyDockPanel.Bounds.X, MyDockPanel.Bounds.Y, MyDockPanel.Bounds.Width, MyDockPanel.Bounds.Height - 150);
				MyDockPanel.Refresh();
				Grid.Refresh();
                ControlPanelController.LastRecord();
                SetGridFocus();
			}
            ControlPanelController.RunAlgorAv(31);
		}

		/// <summary>
		/// Selects matching dynamic labels in PictureBox; only if none match is the panel searched
		/// through FindBottomControl.
		/// </summary>
		public void DynamicLabelSelect(string mappingName) {
			var lvc = true;
			for(var i = 0; i < PictureBox.Controls.Count; i++) {
				if(!(PictureBox.Controls[i] is DynamicLabel myLabelBox) || myLabelBox.Name != mappingName) {
					continue;
				}
				lvc = false;
				myLabelBox.DynamicLabelSelect(this, mappingName);
			}
			if(!lvc) return;
			if(DalvofenBuilder.FindBottomControl(this, mappingName) is DynamicLabel myLabelBox1 && myLabelBox1.Name == mappingName) {
				myLabelBox1.DynamicLabelSelect(this, mappingName);
			}
		}

		/// <summary>
		/// The caption is stored in PanelParams first, and the mapping name must be a key there. A
		/// panel without a grid gets only that update.
		/// </summary>
		public void SetTextColumn(string mappingName, string tekst) {
			PanelParams.Columns[mappingName].Tekst = tekst;
			if(Grid == null) {
				return;
			}
			var bc = Grid.Binder.NameToField(mappingName);
			if(bc > -1) {
				// A data field without a bound column gets a new column, 100 px wide, so it can
				// carry the header.
				if(!Grid.GridBoundColumns.Contains(mappingName)) {
					var gc = new MyGridBoundColumn(new ColumnParams { MappingName = mappingName, Tekst = tekst, Width = 100 }, this);
					Grid.GridBoundColumns.Add(gc);
					Grid.Model.ColWidths[gc.MappingName] = 100;
				}
				Grid.GridBoundColumns[mappingName].HeaderText = tekst;
                Grid.RefreshRange(GridRangeInfo.Cell(0, Grid.Binder.FieldToColIndex(bc)));
			} else {
				// Non-grid fields must be bound MyTextBox controls in a MyPictureBox.
				IEdenBindable mt = BindedControls[mappingName];
				((MyPictureBox)((MyTextBox)mt).Parent).TextEdit(mappingName, tekst);
				mt.Text = tekst;
			}
            MyDockPanel?.SetTextColumn(mappingName, tekst);
        }

		/// <summary>
		/// Converts a binding-source position to the grid row index before reading.
		/// </summary>
		public string GetCellText(string mappingName, int position) {
			var row = Grid.Binder.PositionToRowIndex(position);
			var col = Grid.Binder.NameToColIndex(mappingName);
			return GetCellText(row, col);
		}

		public string GetCellText(int rowIndex, string mappingName) {
			var col = Grid.Binder.NameToColIndex(mappingName);
			return GetCellText(rowIndex, col);
		}

		/// <summary>
		/// With no grid the result is an empty string, not null.
		/// </summary>
		public string GetCellText(int row, int col, bool isExcel = false) {
			return Grid?.GetCellText(row, col, isExcel) ?? string.Empty;
		}

		public string GetCellTextHint(int row, int col) {
			return Grid?.GetCellTextHint(row, col) ?? string.Empty;
		}

		/// <summary>
		/// When AlgorPrevNext is off, step 3 is not run; AlgorPrevNextRun records that a move
		/// happened.
		/// </summary>
		private void BindingSourcePositionChanged(object sender, EventArgs e) {
			if(ControlPanelController.IsEdit) return;
			if(AlgorPrevNext) {
                ControlPanelController.RunAlgorAv(3);
			} else {
				AlgorPrevNextRun = true;
			}
		}

		/// <summary>
		/// Reads a field of the current row: a bound control's property first, then the grid's
		/// formatted text, then the controller's value.
		/// </summary>
		public object GetCellText(string mappingName) {
			// A missing property or a null value gives DBNull.
			if(BindedControls != null && BindedControls.TryGetValue(mappingName, out var item)) {
				return item.GetType().GetProperty(item.BindableProperty)?.GetValue(item, null) ?? DBNull.Value;
			}
			if(Grid != null) {
				var fieldNr = Grid.Binder.NameToField(mappingName);
				var col = Grid.Binder.FieldToColIndex(fieldNr);
				if(col < 0) {
					return string.Empty;
				}
				var row = Grid.Binder.CurrentRowIndex;
				// Row 0 is the grid header, so no current record gives DBNull.
				if(row == 0) {
					return DBNull.Value;
				}
				// The cell being edited is read the same way, except that without a renderer it
				// gives DBNull.
				if(Grid.CurrentCell.RowIndex == row && Grid.CurrentCell.ColIndex == col) {
					if(Grid.CurrentCell.Renderer == null) {
						return DBNull.Value;
					}
					var tekst = Grid[row, col].FormattedText;
					if(Grid[row, col].DataSource == null) {
						return tekst;
					}
					// Lookup columns turn the displayed text back into the stored key; a text with
					// no key gives an empty string.
					if(Grid[row, col].DataSource is IMyDictionary dict && dict.Count > 0) {
						dict.GetValue(tekst, out tekst);
						if(tekst == null) {
							tekst = string.Empty;
						}
					}
					return tekst;
				}
				var tekst1 = Grid[row, col].FormattedText;
				if(Grid[row, col].DataSource == null) {
					return tekst1;
				}
				if(Grid[row, col].DataSource is IMyDictionary dict1 && dict1.Count > 0) {
					dict1.GetValue(tekst1, out tekst1);
					if(tekst1 == null) {
						tekst1 = string.Empty;
					}
				}
				return tekst1;
			}
			var value = ControlPanelController.GetCellValue(mappingName);
			if(value != null) {
				// Arrays come back in brace form: an int[] of 1 and 2 gives "{1,2}".
				return value.GetType().IsArray ? $"{{{string.Join(",", ((Array)value).Cast<object>())}}}" : value;
			}
			return DBNull.Value;
		}

		/// <summary>
		/// With tryb 1 the child goes onto the picture box. Otherwise the grid's dock is adjusted
		/// to the child's dock and the child goes into Panel1.
		/// </summary>
		public void AddChild(IEdenControl child, int tryb) {
			if(tryb == 1) {
				PictureBox?.Controls.Add((Control)child);
				return;
			}
			if(Grid != null) {
				// An edge-docked child leaves the grid filling the rest.
				switch(((Control)child).Dock) {
					case DockStyle.Left:
						Grid.Dock = DockStyle.Fill;
						break;
					case DockStyle.Right:
						Grid.Dock = DockStyle.Fill;
						break;
					case DockStyle.Top:
						Grid.Dock = DockStyle.Fill;
						break;
					case DockStyle.Bottom:
						Grid.Dock = DockStyle.Fill;
						break;
					// A filling child turns the grid into a left strip as wide as the form minus
					// the child, with a splitter added.
					case DockStyle.Fill:
						Grid.Dock = DockStyle.Left;
						Grid.Width = MyForm.Width - ((Control)child).Width;
						var split = new MySplitter(DockStyle.Left, Grid.Width, Grid.Height);
						Grid.Parent.Controls.Add(split);
						break;
					// Other docks, in effect None, make the grid a left strip of its parent's
					// width minus the child.
					default:
						Grid.Dock = DockStyle.Left;
						Grid.Width = Grid.Parent.Width - ((Control)child).Width;
						break;
				}
			}
			// A MyPanel child gets this panel as its back-reference.
			if(child is MyPanel myPanel) {
				myPanel.Panel = this;
			}
			Panel1.Controls.Add((Control)child);
		}

		/// <summary>
		/// Finds the owning form; when the panel is not yet in a form, it goes through the known
		/// popup hosts. Returns null when none applies.
		/// </summary>
		public MyForm MyForm {
			get {
				var form = FindForm() as MyForm;
				if(form != null) {
					return form;
				}
				if(Parent is CustomPanel sh) {
					return sh.OwnerPanel.MyForm;
				}
				if(Parent is MyGridKontrPersoSelectionControl hk) {
					return hk.MyForm;
				}
				if(Parent is MyGridKontrPersoSelectionReportControl hk1) {
					return hk1.MyForm;
				}
				// GKONTO reaches the form through the GridMaster of the KontoBase three parents
				// up.
				if(Name != "GKONTO") return null;
				{
					var master = ((KontoBase) Parent.Parent.Parent).GridMaster;
					if(master == null) {
						return null;
					}

					form = ((IMyEdenGrid)master).MyForm;
				}
				return form;
			}
		}
		public bool MyDisposed { get; private set; }


		/// <summary>
		/// Detaches controller events, releases locks and owned controls, then lets SplitContainer
		/// dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing) {
            if(disposing) {
                ControlPanelController.MasterRecordMoved -= ControlPanelControllerMasterRecordMoved;
                ControlPanelController.OnBeforeSave -= ControlPanelControllerOnBeforeSave;
                ControlPanelController.OnAfterSave -= ControlPanelControllerOnAfterSave;
                ControlPanelController.OnAfterDelete -= ControlPanelControllerOnAfterDelete;
                ControlPanelController.OnFinishedAddNew -= ControlPanelControllerOnFinishedAddNew;
                ControlPanelController.IsEditChanged -= MyControlPanelIsEditChanged;
				MyDisposed = true;
				MyControl = null;
				if (SpecMasterPanel != null)
					SpecMasterPanel.ControlPanelController.BindingSuspended -= OnSpecMasterPanelOnBindingSuspended;
				
				MyDockPanel?.Dispose();
				// Locks are released only when DbFactory.IsNet is set.
				if (DbFactory.IsNet)
				{
					ControlPanelController.ControlPanelLockController.UnLockPanel();
					ControlPanelController.ControlPanelLockController.UnlockAllRows();
				}

				// The barcode handler is detached before Grid is disposed and set to null, since
				// it refers to Grid.ProcessBuffer.
				if (Grid != null) {
					if (barcodeForm != null) barcodeForm.BarCodeScanned -= Grid.ProcessBuffer;
					Grid.Dispose();
					Grid = null;
				}

				PictureBox?.Dispose();
				// The controller is disposed after the grid and picture box that use it.
				ControlPanelController.Dispose();
				SpecMasterPanel = null;
				if (ToolStrips != null) {
					ToolStrips.Clear();
					ToolStrips = null;
				}
				if (BindedControls != null) {
					BindedControls.Clear();
					BindedControls = null;
				}
				SpecChildPanel?.Clear();

				MySelectionGrid = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The combo and text helpers above look only at ToolStrips[0].
		/// </summary>
		public List<MyToolStrip> ToolStrips { get; private set; }
		public MyPictureBox PictureBox { get; set; }
		/// <summary>
		/// Set only in the constructor, for selection panels.
		/// </summary>
		public MyDockPanel MyDockPanel { get; }

		#region Komunikacja pomiedzy masterem i detailem

		/// <summary>
		/// Builds the header text of the host, or of the host's master, from the master panel's
		/// MasterText. The text is split on ':': the first part is copied as is, and each later
		/// part starts with a field name whose value is looked up in the form's views.
		/// </summary>
		public void CreateMasterText() {
			{
				// A panel without a host has no header; a host requires SpecMasterPanel, which is
				// used without a null check.
				if(MyControl == null) {
					return;
				}
				// A nested host writes into its master host's list; otherwise the host's own list
				// is used.
				if(MyControl.MasterMyControl != null) {
					MyControl.MasterMyControl.ListMasterText.Clear();
					if(SpecMasterPanel.MyControl?.MasterMyControl != null) {
						foreach(var item in SpecMasterPanel.MyControl.MasterMyControl.ListMasterText) {
							MyControl.MasterMyControl.ListMasterText.Add(item);
						}
					}
					// Tokens ending "_k" first store the master's cell under ":Master_field_k";
					// "nr_k" stores GetCellText("nr").
					var wpis = SpecMasterPanel.PanelParams.MasterText.Split(':', ' ');
					foreach(var mc in wpis) {
						if(!mc.EndsWith("_k")) continue;
						SpecMasterPanel.MyForm.SaveView(":" + SpecMasterPanel.Name + "_" + mc, SpecMasterPanel.GetCellText(mc.Substring(0, mc.Length - 2)).ToString());
					}
					var colm = true;
					// "Doc:nr end" gives the parts "Doc" and "nr end": "Doc" is added, then the
					// value of nr, then " end" with its space.
					foreach(var item in SpecMasterPanel.PanelParams.MasterText.Split(':')) {
						if(colm) {
							MyControl.MasterMyControl.ListMasterText.Add(item);
							colm = false;
						} else {
							var q = item.IndexOf(' ');
							if(q < 0) q = item.Length;
							object maintext = null;
							if(SpecMasterPanel != null) {
								// Lookup order: ":Master_field", then ":Master.field", then the
								// same for the master's master, then for this panel.
								maintext = MyForm.ReadView(":" + SpecMasterPanel.Name + "_" + item.Substring(0, q), null) ?? MyForm.ReadView(":" + SpecMasterPanel.Name + "." + item.Substring(0, q), null);
								if(maintext == null && SpecMasterPanel.SpecMasterPanel != null) {
									maintext = MyForm.ReadView(":" + SpecMasterPanel.SpecMasterPanel.Name + "_" + item.Substring(0, q), null)
										?? MyForm.ReadView(":" + SpecMasterPanel.SpecMasterPanel.Name + "." + item.Substring(0, q), null);
								}
							}
							if(maintext == null) {
								maintext = MyForm.ReadView(":" + Name + "_" + item.Substring(0, q), null) 
									?? MyForm.ReadView(":" + Name + "." + item.Substring(0, q), null);
							}
							if(maintext != null) {
								// Values lose a "00:00:00" time part, so dates show without
								// midnight.
								MyControl.MasterMyControl.ListMasterText.Add(maintext.ToString().Replace("00:00:00", ""));
							}
							// The rest of the part after the field name is always added, even when
							// no value was found.
							MyControl.MasterMyControl.ListMasterText.Add(item.Substring(q));
						}
					}
					MyControl.MasterMyControl.PaintHint("");
				} else {
					MyControl.ListMasterText.Clear();
					if(SpecMasterPanel.MyControl?.MasterMyControl != null) {
						foreach(var item in SpecMasterPanel.MyControl.MasterMyControl.ListMasterText) {
							MyControl.ListMasterText.Add(item);
						}
					}
					var wpis = SpecMasterPanel.PanelParams.MasterText.Split(':', ' ');
					foreach(var mc in wpis) {
						if(!mc.EndsWith("_k")) continue;
						var k = mc.Substring(0, mc.Length - 2);
						// Here "_k" values are saved only for fields that are bound on this panel
						// or present in the master's grid.
						if((BindedControls != null && BindedControls.ContainsKey(k))
						   || (SpecMasterPanel.Grid != null && SpecMasterPanel.Grid.Binder.FieldToColIndex(SpecMasterPanel.Grid.Binder.NameToField(k)) >= 0)) {
							SpecMasterPanel.MyForm.SaveView(":" + SpecMasterPanel.Name + "_" + mc, SpecMasterPanel.GetCellText(k).ToString());
						}
					}
					{
						var colm = true;
						foreach(var item in SpecMasterPanel.PanelParams.MasterText.Split(':')) {
							if(colm) {
								MyControl.ListMasterText.Add(item);
								colm = false;
							} else {
								var q = item.IndexOf(' ');
								if(q < 0) q = item.Length;
								object maintext = null;
								if(SpecMasterPanel != null) {
									maintext = MyForm.ReadView(":" + SpecMasterPanel.Name + "_" + item.Substring(0, q), null)
										?? MyForm.ReadView(":" + SpecMasterPanel.Name + "." + item.Substring(0, q), null);
									if(maintext == null && SpecMasterPanel.SpecMasterPanel != null) {
										maintext = MyForm.ReadView(":" + SpecMasterPanel.SpecMasterPanel.Name + "_" + item.Substring(0, q), null)
											?? MyForm.ReadView(":" + SpecMasterPanel.SpecMasterPanel.Name + "." + item.Substring(0, q), null);
									}
								}
								if(maintext == null) {
									maintext = MyForm.ReadView(":" + Name + "_" + item.Substring(0, q), null) ?? MyForm.ReadView(":" + Name + "." + item.Substring(0, q), null);
								}
								if(maintext != null) {
									MyControl.ListMasterText.Add(maintext.ToString().Replace("00:00:00", ""));
								}
								MyControl.ListMasterText.Add(item.Substring(q));
							}
						}
					}
					MyControl.PaintHint("");
				}
			}
		}

		/// <summary>
		/// Focuses the grid. With setCurrentCell, a current cell on the row header moves to the
		/// first visible, enabled column.
		/// </summary>
		public void SetGridFocus(bool setCurrentCell = false) {
			if(Grid != null) {
                if(setCurrentCell && Grid.CurrentCell.ColIndex <= 0 && ControlPanelController.Count > 0) {
                    var mcn = -1;
                    for(var i = 0; i < Grid.GridBoundColumns.Count;i++) {
                        // Column index i+1 is taken as bound column i, with column 0 as the row
                        // header.
                        if(!Grid.Model.HideCols[i + 1] && Grid.GridBoundColumns[i].StyleInfo.Enabled) {
                            mcn = i + 1;
                            break;
                        }
                    }
                    if(mcn > 0) {
                        Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, mcn);
                    }
                }
                Grid.Focus();
                // While editing, the cell's editor control gets the focus.
                if(ControlPanelController.IsEdit) {
                    Grid.CurrentCell.Renderer?.Control?.Focus();
                }
            }
		}

		/// <summary>
		/// Focuses the first bound control, in dictionary order, whose first child can take the
		/// focus.
		/// </summary>
		internal void GoToFirstEdit() {
			if(BindedControls != null && BindedControls.Count > 0) {
				foreach(var item in BindedControls) {
					var control = (Control)item.Value;
					if(control.Controls.Count > 0 && control.Controls[0].CanFocus) {
						control.Controls[0].Focus();
						break;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Copies the chosen row of this picker back to whatever opened it, then closes the picker.
		/// </summary>
		internal void PrzepiszKropki() {
			// Selection pickers write into column 2 of the selection grid's current row, and put
			// "=" in column 1 when it is empty.
			if(Name == "SELEKCJAKONTR" || Name == "SELEKCJAPRAC" || Name == "SELEKCJAZLEC") {
				if(Grid.Selections.Ranges.Count > 0) {
                    var nips = new List<string>();
					foreach(GridRangeInfo range in Grid.Selections.Ranges) {
						if(range.IsRows) {
							for(var i = range.Top; i <= range.Bottom; ++i) {
								var nip = GetCellText(i, "nip");
								if(string.IsNullOrEmpty(nip)) {
									nip = Name == "SELEKCJAKONTR" ? GetCellText(i, "nr_kontr") : Name == "SELEKCJAPRAC" ? GetCellText(i, "nr_pridep") : GetCellText(i, "nr_pridez");
								}
								nips.Add(nip);
							}
						}
					}
					// Whole-row selections are joined with "|"; a row without nip falls back to
					// the panel's own id column.
					var sg = (MySelectionGrid)MyControl.Tag;
					sg[sg.CurrentCell.RowIndex, 2].Text = string.Join("|", nips);
					if(string.IsNullOrEmpty(sg[sg.CurrentCell.RowIndex, 1].Text)) {
						sg[sg.CurrentCell.RowIndex, 1].Text = "=";
					}
				} else {
					var sg = MyControl != null ? (MySelectionGrid)MyControl.Tag : (MySelectionGrid)MyForm.Tag;
					var nip = GetCellText("nip").ToString();
					if(string.IsNullOrEmpty(nip)) {
						nip = Name == "SELEKCJAKONTR" ? GetCellText("nr_kontr").ToString() : Name == "SELEKCJAPRAC" ? GetCellText("nr_pridep").ToString() : GetCellText("nr_pridez").ToString();
					}
					sg[sg.CurrentCell.RowIndex, 2].Text = nip;
					if(string.IsNullOrEmpty(sg[sg.CurrentCell.RowIndex, 1].Text)) {
						sg[sg.CurrentCell.RowIndex, 1].Text = "=";
					}
				}
				// Picker cases end here and lower the master's copy flag.
				MyControl?.CloseControl();
				(Parent as MyGridKontrPersoSelectionReportControl)?.Renderer.HidePopup();
				if(SpecMasterPanel != null)
					SpecMasterPanel.PrzepisywanieZKropek = false;
				return;
			}
            if(SpecMasterPanel != null) {
				// Flag is raised during the copy so the master can tell picker writes from user
				// edits; it is lowered again before returning.
				SpecMasterPanel.PrzepisywanieZKropek = true;
			}
			// WstawKropki names this panel's column whose value goes into the master column named
			// by the host's Owner.
			if(!string.IsNullOrEmpty(PanelParams.WstawKropki)) {
				var lookUp = ControlPanelController.GetCellValue(PanelParams.WstawKropki);
				if(MyControl != null) {
					var mc = MyControl.Owner;
					if(!String.IsNullOrEmpty(mc) && SpecMasterPanel != null) {
						SpecMasterPanel?.ControlPanelController.Algor.DodajZmienna("KropkiField", mc);
						SpecMasterPanel?.ControlPanelController.RunAlgorAv(38);
						SpecMasterPanel.ControlPanelController.ControlPanelNotifyController.ProcessNotification();
						// A master column whose KropkiDalvofen holds a comma is closed through the
						// outer host three parents up.
						if(SpecMasterPanel.PanelParams.Columns[mc].KropkiDalvofen.Contains(",")) {
							((MyControl)MyControl.Parent.Parent.Parent).CloseControl();
						} else {
							MyControl.CloseControl();
						}
						var pp = SpecMasterPanel.PanelParams;
						// An edit-mode contractor-person field gets the nip text in its editor
						// instead of the key.
						if(mc == "id_kontr_perso" && pp.Columns["id_kontr_perso"].GridEdit == "E") {
							var tekst = ControlPanelController.GetCellValue("nip");
							((MyTextBox)SpecMasterPanel.BindedControls["id_kontr_perso"]).Controls[0].Text = tekst.ToString();
						} else {
							SpecMasterPanel.ControlPanelController.SetCellValue(mc, lookUp);
							if(SpecMasterPanel.PanelParams.Columns[mc].GridEdit == "G") {
								SpecMasterPanel.SetGridFocus();
							}
							// Bound edit columns get the value as IdText, run step 17 and return
							// without the common steps below.
							if(SpecMasterPanel.PanelParams.Columns[mc].GridEdit == "E" && SpecMasterPanel.BindedControls.ContainsKey(mc)) {
								((MyTextBox)SpecMasterPanel.BindedControls[mc]).IdText = lookUp;
								SpecMasterPanel?.ControlPanelController.RunAlgorAv(17);
								SpecMasterPanel.PrzepisywanieZKropek = false;
								return;
							}
						}
					}
				}
			}
			// Contractor, employee and order pickers fill "zlepr" with "K" when it is blank in
			// edit mode, then set the key column.
			if(PanelParams.ObjectName == ",KSKONTR" || PanelParams.ObjectName == "KSKONTR_KR" || PanelParams.ObjectName.Contains("KONTR") || PanelParams.ObjectName == "KSPRAC" || PanelParams.ObjectName == "KSZLEC") {
				if(MyControl != null && SpecMasterPanel != null) {
					SpecMasterPanel.ControlPanelController.ControlPanelNotifyController.ProcessNotification();
					MyControl.CloseControl();
					// GetCellValue may give null, hence the DBNull fallback before Trim.
					if(string.IsNullOrEmpty((SpecMasterPanel.ControlPanelController.GetCellValue("zlepr") ?? DBNull.Value).ToString().Trim()) && SpecMasterPanel.ControlPanelController.IsEdit) {
						SpecMasterPanel.ControlPanelController.SetCellValue("zlepr", "K");
					}
					var mc1 = "id_kontr_perso";
					// An Owner holding "id_kontr_perso" names a more specific target column.
					if(MyControl.Owner != null && MyControl.Owner.Contains(mc1)) {
						mc1 = MyControl.Owner;
					}
					if(SpecMasterPanel.PanelParams.Columns[mc1].GridEdit == "G") {
						var d = SpecMasterPanel.Grid[SpecMasterPanel.Grid.CurrentCell.RowIndex, SpecMasterPanel.Grid.CurrentCell.ColIndex].DataSource;
						if(PanelParams.ObjectName == "KSKONTR" || PanelParams.ObjectName == "KONTRSPR" || PanelParams.ObjectName == "KSKONTR_KR" || PanelParams.ObjectName == "KSPRAC" || PanelParams.ObjectName == "KSZLEC") {
							// The kpid value must be a boxed long for this cast.
							var o = (long)ControlPanelController.GetCellValue("kpid");
							SpecMasterPanel.ControlPanelController.SetCellValue(mc1, o);
						} else if(d is IMyDictionary) {
							var nip = ControlPanelController.GetCellValue("nip").ToString();
							// Other lookup columns map the nip to a key through the cell's
							// dictionary.
							if(long.TryParse(((IMyDictionary)d).FindStringExact(nip, false), out var result)) {
								SpecMasterPanel.ControlPanelController.SetCellValue(mc1, result);
							}
						}
					}
				}
			}
			// Inside a KontrPerso selection control, the chosen nip or nips go to its renderer.
			if(Parent is MyGridKontrPersoSelectionControl) {
				if(Grid.Selections.Ranges.Count > 0) {
					var nips = new List<string>();
					foreach(GridRangeInfo range in Grid.Selections.Ranges) {
						if(range.IsRows) {
							for(var i = range.Top; i <= range.Bottom; ++i) {
								nips.Add(GetCellText(i, "nip"));
							}
						}
					}
					((MyGridKontrPersoSelectionControl)Parent).Renderer.SetValue(string.Join("|", nips));
				} else {
					((MyGridKontrPersoSelectionControl)Parent).Renderer.SetValue(GetCellText("nip"));
				}
			}
			// Step 27 runs here and step 17 on the master, and the master learns through
			// "insertKropki" that a picker inserted a value.
			if(SpecMasterPanel != null) {
                ControlPanelController.RunAlgorAv(27);
				SpecMasterPanel.ControlPanelController.RunAlgorAv(17);
			}
            SpecMasterPanel?.ControlPanelController.Algor.DodajZmienna("insertKropki", true);
            if(SpecMasterPanel != null) {
				SpecMasterPanel.PrzepisywanieZKropek = false;
				// Raising ColumnChanged for the master's current column lets tabs that depend on
				// it reload.
				var columnName = SpecMasterPanel.Grid.GetCurrentCellMappingName();
				SpecMasterPanel.InvokeColumnChanged(columnName);
			}
		}

		/// <summary>
		/// Repaints this panel's picture box and the one on the selected tab.
		/// </summary>
		internal void RefreshPictureBox() {
			PictureBox?.Invalidate();
			(tabControl?.SelectedTab as MyTabPageAdv)?.MyPictureBox?.Invalidate();
		}

		/// <summary>
		/// Hides the forbidden grid columns at once, queues hidden tabs for setup, and passes edit
		/// rights and the extra WHERE clause to the controller.
		/// </summary>
		public void SetPermissions(ControlPermission cp) {
            foreach(var column in cp.GridHiddenColumns) {
                SetHideColumn(column, true);
            }
            if(cp.GridHiddenTabs != null) {
				gridHiddenTabs.AddRange(cp.GridHiddenTabs);
            }

			ControlPanelController.SetEditPermissions(cp.EnableInsert, cp.EnableUpdate, cp.EnableDelete, cp.GridSqlWhereClause);
        }

		/// <summary>
		/// Moves this picker's list to the row that matches the master's current cell.
		/// SpecMasterPanel is required unless the panel is a viewer.
		/// </summary>
		public void SetProperRecord() {
			if(PanelParams.IsViewer) {
				return;
			}
			// A modified cell means the user typed a text: matches are tried by the cell's value,
			// then by nip or prefixes, then by the first visible column.
			if(SpecMasterPanel.Grid.CurrentCell.IsModified) {
				var tekst = ((MyGridKropkiCellRenderer)SpecMasterPanel.Grid.CurrentCell.Renderer).MyControlValue;
				if(tekst != null) {
					var pal = PanelParams.WstawKropki;
					if(!string.IsNullOrEmpty(pal)) {
						for(var i = 0; i < ControlPanelController.Count; i++) {
							if(!ControlPanelController.GetCellValue(i, pal).Equals(tekst)) continue;
							ControlPanelController.Position = i;
							Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
							return;
						}
					}
				}
				// From here tekst is the editor's raw text rather than the renderer value.
				tekst = SpecMasterPanel.Grid.CurrentCell.Renderer.Control.Text;
				if (SpecMasterPanel.Grid.CurrentCell.Renderer is MyGridKontrPersoCellRenderer) {
					var nip = SpecMasterPanel.Grid.CurrentCell.Renderer.Control.Text.Trim();
					var i = ControlPanelController.Find("nip", nip);
					if(i > -1) {
						ControlPanelController.Position = i;
						var col = Grid.Binder.NameToColIndex("nip");
						if(col > 0) {
							Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
						}
						Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
						return;
					}
					// zlepr chooses the search: "K" tries nr_kontr then skrot prefixes, "P" and
					// "Z" try pride then "nazwisko imie".
					var z = SpecMasterPanel.ControlPanelController.GetCellValue("zlepr").ToString();
					switch(z) {
						case "K":
						{
							for(var m = 0; m < ControlPanelController.Count; m++) {
								if(!ControlPanelController.GetCellValue(m, "nr_kontr").ToString().StartsWith(nip)) {
									continue;
								}
								ControlPanelController.Position = m;
								var col = Grid.Binder.NameToColIndex("nr_kontr");
								if(col > 0) {
									Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
								}
								Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
								return;
							}
							for(var j = 0; j < ControlPanelController.Count; j++) {
								if(!ControlPanelController.GetCellValue(j, "skrot").ToString().StartsWith(nip)) {
									continue;
								}
								ControlPanelController.Position = j;
								var col = Grid.Binder.NameToColIndex("skrot");
								if(col > 0) {
									Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
								}
								Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
								return;
							}
							break;
						}
						case "P":
						case "Z":
						{
							for(var m = 0; m < ControlPanelController.Count; m++) {
								if(!ControlPanelController.GetCellValue(m, "pride").ToString().StartsWith(nip)) {
									continue;
								}
								ControlPanelController.Position = m;
								var col = Grid.Binder.NameToColIndex("pride");
								if(col > 0) {
									Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
								}
								Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
								return;
							}
							for(var j = 0; j < ControlPanelController.Count; j++)
							{
								var nazwisko = ControlPanelController.GetCellValue(j, "nazwisko");
								var imie = ControlPanelController.GetCellValue(j, "imie");
								// Surname "Abc" and first name "De" give "Abc De", which a typed
								// "Abc D" matches.
								string nazwiskoImie = (nazwisko == null ? null : nazwisko.ToString()) + " " + (imie == null ? null : imie.ToString());
								if (!nazwiskoImie.StartsWith(nip))
								{
									continue;
								}
								ControlPanelController.Position = j;
								var col = Grid.Binder.NameToColIndex("nazwisko");
								if (col > 0) {
									Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
								}
								Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
								return;
							}
							break;
						}
					}
				}
				// The prefix search uses the first column not hidden, counting from grid column 1.
				var col1 = -1;
				for(var i = 0; i < Grid.GridBoundColumns.Count; i++) {
					if(!Grid.Model.HideCols[i + 1]) {
						col1 = Grid.Binder.NameToColIndex(Grid.GridBoundColumns[i].MappingName);
						break;
					}
				}
				if(col1 <= 0) {
					return;
				}
				// Record r sits on grid row r+1 because row 0 is the header.
				for(var row1 = 0; row1 < Grid.Binder.RecordCount; row1++) {
					if(!Grid[row1 + 1, col1].CellValue.ToString().StartsWith(tekst.ToString())) {
						continue;
					}
					Grid.CurrentCell.MoveTo(GridRangeInfo.Row(row1 + 1));
					Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
					return;
				}
			} else {
				// For an unmodified cell, exact matches are tried before the prefix search.
				var znaleziony = false;
				var cv = SpecMasterPanel.Grid[SpecMasterPanel.Grid.CurrentCell.RowIndex, SpecMasterPanel.Grid.CurrentCell.ColIndex].CellValue;
				var pal = PanelParams.WstawKropki;
				// The WstawKropki column is compared with the cell's value, except for
				// contractor-person cells, which are matched by nip.
				if(!string.IsNullOrEmpty(pal) && !(SpecMasterPanel.Grid.CurrentCell.Renderer is MyGridKontrPersoCellRenderer)) {
					for(var i = 0; i < ControlPanelController.Count; i++) {
						if(!ControlPanelController.GetCellValue(i, pal).Equals(cv)) continue;
						ControlPanelController.Position = i;
						Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
						znaleziony = true;
						break;
					}
				}
				if (SpecMasterPanel.Grid.CurrentCell.Renderer is MyGridKontrPersoCellRenderer && !znaleziony) {
						var nip = SpecMasterPanel.Grid.CurrentCell.Renderer.Control.Text;
						var i = ControlPanelController.Find("nip", nip);
						if(i > -1) {
							ControlPanelController.Position = i;
							var col = Grid.Binder.NameToColIndex("nip");
							if(col > 0) {
								Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
							}
							Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
							znaleziony = true;
						}
				}
				// Next, an exact match of the editor text in the first visible column.
				if(!znaleziony) {
					cv = SpecMasterPanel.Grid.CurrentCell.Renderer.Control.Text;
					var col = -1;
					for(var i = 0; i < Grid.GridBoundColumns.Count; i++) {
						if(!Grid.Model.HideCols[i + 1]) {
							col = Grid.Binder.NameToColIndex(Grid.GridBoundColumns[i].MappingName);
							break;
						}
					}
					if(col > 0) {
						for(var walk = 0; walk < Grid.Binder.RecordCount; walk++) {
							if(!Grid[walk + 1, col].CellValue.Equals(cv)) continue;
							Grid.CurrentCell.MoveTo(GridRangeInfo.Row(walk + 1));
							Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
							znaleziony = true;
							break;
						}
                    }
                }
				// Then the renderer's value in the WstawKropki column.
				if(!znaleziony) {
					cv = ((MyGridKropkiCellRenderer)SpecMasterPanel.Grid.CurrentCell.Renderer).MyControlValue;
					if(cv != null) {
						pal = PanelParams.WstawKropki;
						if(!string.IsNullOrEmpty(pal)) {
							for(var i = 0; i < ControlPanelController.Count; i++) {
								if(!ControlPanelController.GetCellValue(i, pal).Equals(cv)) continue;
								ControlPanelController.Position = i;
								Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
								return;
							}
						}
					}
				}
				// Last, the same zlepr prefix searches as for a modified cell.
				if (!znaleziony && SpecMasterPanel.Grid.CurrentCell.Renderer is MyGridKontrPersoCellRenderer) {
						var nip = SpecMasterPanel.Grid.CurrentCell.Renderer.Control.Text.Trim();
						var i = ControlPanelController.Find("nip", nip);
						if(i > -1) {
							ControlPanelController.Position = i;
							var col = Grid.Binder.NameToColIndex("nip");
							if(col > 0) {
								Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
							}
							Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
							return;
						}
						var z = SpecMasterPanel.ControlPanelController.GetCellValue("zlepr").ToString();
						switch(z) {
							case "K": {
								for(var m = 0; m < ControlPanelController.Count; m++) {
									if(!ControlPanelController.GetCellValue(m, "nr_kontr").ToString().StartsWith(nip)) {
										continue;
									}
									ControlPanelController.Position = m;
									var col = Grid.Binder.NameToColIndex("nr_kontr");
									if(col > 0) {
										Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
									}
									Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
									return;
								}
								for(var j = 0; j < ControlPanelController.Count; j++) {
									if(!ControlPanelController.GetCellValue(j, "skrot").ToString().StartsWith(nip)) {
										continue;
									}
									ControlPanelController.Position = j;
									var col = Grid.Binder.NameToColIndex("skrot");
									if(col > 0) {
										Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
									}
									Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
									return;
								}
								break;
							}
							case "P":
							case "Z":
							{
								for(var m = 0; m < ControlPanelController.Count; m++) {
									if(!ControlPanelController.GetCellValue(m, "pride").ToString().StartsWith(nip)) {
										continue;
									}
									ControlPanelController.Position = m;
									var col = Grid.Binder.NameToColIndex("pride");
									if(col > 0) {
										Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
									}
									Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
									return;
								}
								for(var j = 0; j < ControlPanelController.Count; j++)
								{
									var nazwisko = ControlPanelController.GetCellValue(j, "nazwisko");
									var imie = ControlPanelController.GetCellValue(j, "imie");
									string nazwiskoImie = (nazwisko == null ? null : nazwisko.ToString()) + " " + (imie == null ? null : imie.ToString());
									if(!nazwiskoImie.StartsWith(nip)) continue;
									ControlPanelController.Position = j;
									var col = Grid.Binder.NameToColIndex("nazwisko");
									if(col > 0) {
										Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, col);
									}
									Grid.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
									break;
								}

								break;
							}
						}
				}
			}
		}

		/// <summary>
		/// Maps a grid column index to its field and asks the controller for that field's type.
		/// </summary>
		public Type GetCellType(int colIndex) {
			if(Grid.GridBoundColumns.Count == 0) {
				return null;
			}
			var fieldNr = Grid.Binder.ColIndexToField(colIndex);
			var mappingName = "";
			// An index with no bound column leaves the name empty, and the controller is asked for
			// "".
			try {
				mappingName = Grid.GridBoundColumns[fieldNr].MappingName;
			} catch(Exception) {
			}
			return ControlPanelController.GetColumnType(mappingName);
		}

		/// <summary>
		/// F6 cycle. Example: master M with children A and B. From M, A gets the focus; from A, B;
		/// from B, M, with M.previousFocusedPanel "B"; from M again, A.
		/// </summary>
		public void ChangePanelFocus() {
			if(SpecChildPanel != null && SpecChildPanel.Count > 0) {
				var i = SpecChildPanel.Count;
				var hasChildPanelToFocus = false;
				var j = 0;
				// The first visible child other than the one that just passed the focus here is
				// chosen.
				for(; j < i; j++) {
					if(SpecChildPanel[j].Visible && SpecChildPanel[j].Name != previousFocusedPanel) {
						hasChildPanelToFocus = true;
						break;
					}
				}
				if(hasChildPanelToFocus)
					i = j;
				// No such child: a movable host or top-level panel goes to its first visible
				// child; otherwise the focus returns to the master.
				if(i == SpecChildPanel.Count) {
					if(MyControl is {MoveControl: true} || SpecMasterPanel == null) {
						for (var index = 0; index < SpecChildPanel.Count; index++)
						{
							if (SpecChildPanel[index].Visible)
							{
								SpecChildPanel[index].SetFocusF6();
								SpecChildPanel[index].previousFocusedPanel = Name;
								break;
							}
						}
					} else {
						SpecMasterPanel.SetFocusF6();
						SpecMasterPanel.previousFocusedPanel = Name;
					}
				}
				else {
					SpecChildPanel[i].SetFocusF6();
					SpecChildPanel[i].previousFocusedPanel = Name;
				}
			}
			else if(!(MyControl is { MoveControl: true }) && SpecMasterPanel != null) {
				// A panel without children passes to the next visible sibling, or back to the
				// master after the last one.
				var n = SpecMasterPanel.SpecChildPanel.IndexOf(this);
				if(n < SpecMasterPanel.SpecChildPanel.Count - 1 && SpecMasterPanel.SpecChildPanel[n+1].Visible) {
					SpecMasterPanel.SpecChildPanel[n + 1].SetFocusF6();
					SpecMasterPanel.SpecChildPanel[n + 1].previousFocusedPanel = Name;
				}
				else {
					SpecMasterPanel.SetFocusF6();
					SpecMasterPanel.previousFocusedPanel = Name;
				}
			}
		}

		/// <summary>
		/// Takes the F6 focus, flashing the grid border, or passes it on with ChangePanelFocus.
		/// </summary>
		internal void SetFocusF6() {
			try {
				// This local tabControl is the tab control found from this panel, not this panel's
				// own field.
				Control tabControl = DalvofenBuilder.FindTopControl(this, typeof(MyTabControlAdv));
				Control tabPageAdv = DalvofenBuilder.FindTopControl(this, typeof(MyTabPageAdv));
				// A detail panel in one of its master's tabs takes the focus only while its tab is
				// selected.
				if(tabControl is MyTabControlAdv) {
					if(!(MyControl is {MoveControl: true}) && SpecMasterPanel != null && tabControl == SpecMasterPanel.tabControl
					   && ((ArrayList)SpecMasterPanel.tabControl.TabPages).Contains(tabPageAdv)) {
						if(SpecMasterPanel.tabControl.SelectedTab == tabPageAdv) {
							if(Grid != null) {
								if(Grid.CanFocus) {
									// The border flash blocks the UI thread for 80 ms.
									Grid.BorderStyle = BorderStyle.Fixed3D;
									System.Threading.Thread.Sleep(80);
									Grid.BorderStyle = BorderStyle.None;
									Grid.Focus();
								}
							} else {
								ChangePanelFocus();
							}
						} else {
							ChangePanelFocus();
						}
						return;
					}
				}
				if(Grid != null && Grid.Visible) {
					if(Grid.CanFocus) {
						Grid.BorderStyle = BorderStyle.Fixed3D;
						System.Threading.Thread.Sleep(80);
						Grid.BorderStyle = BorderStyle.None;
						Grid.Focus();
					}
				} else {
					ChangePanelFocus();
				}
			} catch(Exception ex) {
				Messages.ShowError("Błąd FocusF6", ex);
			}
		}

		/// <summary>
		/// One-based tab choice: 3 selects TabPages[2], and 0 selects the tenth tab if there are at
		/// least ten. Larger indexes are ignored.
		/// </summary>
		internal void SetCurrentTab(int index) {
			if(tabControl == null || index > tabControl.TabPages.Count) {
				return;
			}
			if(index != 0) {
				tabControl.SelectedTab = tabControl.TabPages[index - 1];
				return;
			}
			if(tabControl.TabPages.Count >= 10) {
				tabControl.SelectedTab = tabControl.TabPages[9];
			}
		}

		/// <summary>
		/// Moves to the next or previous tab of the nearest tab page up to four parents up,
		/// wrapping around: with three tabs, forward from the last goes to the first.
		/// </summary>
		internal void SetCurrentTab(bool forward) {
			var page = (Parent as MyTabPageAdv) ?? (Parent.Parent as MyTabPageAdv) ?? (Parent.Parent.Parent as MyTabPageAdv)
				?? (Parent.Parent.Parent.Parent as MyTabPageAdv);
			if(page == null) {
				return;
			}
			var tc = (MyTabControlAdv)page.Parent;
			var currentTabIndex = tc.SelectedIndex;
			var tabCount = tc.TabCount;
			if(forward) {
				if(currentTabIndex + 1 == tabCount) {
					tc.SelectedIndex = 0;
				} else {
					tc.SelectedIndex++;
				}
			} else {
				if(currentTabIndex == 0) {
					tc.SelectedIndex = tabCount - 1;
				} else {
					tc.SelectedIndex--;
				}
			}
			tc.SelectedTab.Focus();
		}

		/// <summary>
		/// Saves the current "id" and begins a grid update; LoadSortId ends the update in each of
		/// its branches.
		/// </summary>
		public void SaveSortId() {
			if(ControlPanelController.HasColumn("id")) {
				Grid?.BeginUpdate();
				sortId = ControlPanelController.GetCellValue("id");
			}
		}

		/// <summary>
		/// Finds the saved id after a sort, scrolls to it and ends the update.
		/// </summary>
		public void LoadSortId() {
			if(sortId != null && ControlPanelController.HasColumn("id")) {
				var id = ControlPanelController.Find("id", sortId);
				if(id > -1) {
					// The grid first scrolls to the last row, then moves to the found position and
					// scrolls that row into view.
					Grid?.ScrollCellInView(ControlPanelController.Count, 0);
					ControlPanelController.Position = id;
					Grid?.ScrollCellInView(Grid.CurrentCell.RowIndex, Grid.CurrentCell.ColIndex);
					Grid?.EndUpdate();
					Grid?.Invalidate();
				} else {
					Grid?.EndUpdate();
				}
			} else {
				Grid?.EndUpdate();
			}
		}

		/// <summary>
		/// Runs selectT once per chosen row with that row's id, notifies with oSql's first
		/// character, then removes ("D") or refreshes ("U") the rows in the grid.
		/// </summary>
		public void GridAction(string oGrid, string oSql, string selectT) {
			// Nothing runs during an edit, on an empty grid, or without delete or update rights
			// for "D" or "U".
			if(!ControlPanelController.EnableDelete && oSql == "D" || !ControlPanelController.EnableUpdate && oSql == "U" || ControlPanelController.IsEdit || ControlPanelController.Count < 1 || Grid == null) {
				return;
			}
			// The three lists stay in step: index k holds the id, the grid row and the binding
			// position of one chosen row.
			var batchIDs = new List<long>();
			var batchOperation = new List<int>();
			var batchRow = new List<int>();
			if(Grid != null) {
				if(Grid.Selections.Ranges.Count > 0) {
					foreach(GridRangeInfo range in Grid.Selections.Ranges) {
						if(range.IsRows) {
							for(var row = range.Top; row <= range.Bottom; row++) {
								var pos = Grid.Binder.RowIndexToPosition(row);
								var pid = ControlPanelController.GetCellValue(pos, "id");
								batchIDs.Add((long) pid);
								batchRow.Add(row);
								batchOperation.Add(pos);
							}
						}
					}
				} else {
					var p = Grid.Binder.RowIndexToPosition(Grid.CurrentCell.RowIndex);
					var id = ControlPanelController.GetCellValue("id");
					batchIDs.Add((long) id);
					batchRow.Add(Grid.CurrentCell.RowIndex);
					batchOperation.Add(p);
				}
			}
			// Walking backwards keeps the earlier indexes valid as locked rows are removed; each
			// locked row shows its locker's name.
			var c = batchIDs.Count;
			for(var cnt = c - 1; cnt >= 0; cnt--) {
				Grid.CurrentCell.MoveTo(batchRow[cnt], Grid.CurrentCell.ColIndex);
				if(ControlPanelController.ControlPanelLockController.IsRowLocked()) {
					var username = ControlPanelController.ControlPanelLockController.GetRowLocker();
					batchOperation.RemoveAt(cnt);
					batchRow.RemoveAt(cnt);
					batchIDs.RemoveAt(cnt);
					Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + username, "Blokada rekordu");
				}
			}
			// The selection is cleared before rows are deleted or refreshed.
			Grid.Selections.Clear();
			try {
				Grid.BeginUpdate();
				for(var m = 0; m < batchIDs.Count; m++) {
					var i = batchOperation[m];
					var id = batchIDs[m];
					// A failing command is reported and the loop goes on to the next id.
					using(var cmdt = GetCommand(selectT)) {
						cmdt.Parameters.Add(GetDataParameter("id", id));
						try {
							cmdt.ExecuteNonQuery();
						} catch(Exception e) {
							Messages.ShowError(e.Message, "Błąd przy  " + selectT);
						} finally {
							cmdt.Parameters.Clear();
						}
					}
					// Notifies with the first character of oSql, so an empty oSql throws. The id
					// is taken from the batch, since positions shift as rows are removed.
					ControlPanelController.ControlPanelNotifyController.Notify(oSql[0], id);
					// Any other oGrid value runs the command and the notification only.
					switch(oGrid) {
						case "D":
							ControlPanelController.DeleteGridRow(new[] { id });
							break;
						case "U":
							ControlPanelController.RefreshRecord(new[] { id });
							break;
					}
				}
				// EndUpdate runs in the finally block, also when an exception escapes the loop.
                MyDockPanel?.SetRecCount();
            } catch(Exception e) {
				// Exceptions from the loop go to ProcessException.
				ProcessException(e, this);
			} finally {
				Grid.EndUpdate();
			}
        }

		/// <summary>
		/// Creates the bound grid on the controller's binding source. Callers add it to a panel.
		/// </summary>
		public void EnsureGrid() {
			if(Grid != null) return;
			Grid = MyGridDataBoundFactory.Create(PanelParams, this);
			// The grid is always bound to the controller's binding source, so grid rows and
			// controller positions share one list.
			Grid.DataSource = ControlPanelController.GetBindingSource();
			Grid.Binder.DirectSaveCellInfo = true;
		}

		/// <summary>
		/// Creates the first toolstrip when none exists. It is named after the first entry of
		/// PanelParams.ToolStrips, or ObjectName + "TS1".
		/// </summary>
		public void EnsureToolstrip() {
			if(ToolStrips != null) return;
			var n = string.IsNullOrEmpty(PanelParams.ToolStrips) ? PanelParams.ObjectName + "TS1" : PanelParams.ToolStrips.Split(',')[0];
			ToolStrips = new List<MyToolStrip> { new MyToolStrip(this) { Name = n } };
			// GetFont reads ToolStrips[0], so the list must be assigned first.
			ToolStrips[0].Font = GetFont();
			Panel1.Controls.Add(ToolStrips[0]);
		}

		public void EnsureMenuPanel() {
			if (MenuPanel == null)
				MenuPanel = new MyLabelMenu(new ControlParams { ObjectName = "MenuPanel" }, this);
		}

		/// <summary>
		/// maxHeight only grows here.
		/// </summary>
		public void SetMaxHeight(int value) {
			maxHeight = Math.Max(maxHeight, value);
		}

		/// <summary>
		/// The name "pictureBox" is what MyTabPageBuild and the tab setup search for in Panel1 and
		/// Panel2.
		/// </summary>
		public void EnsurePanel2PictureBox() {
			if(PictureBox != null) return;
			PictureBox = new MyPictureBox(PanelParams, Panel2) {
				Name = "pictureBox",
				Dock = DockStyle.Fill
			};
			Panel2.Controls.Add(PictureBox);
			ControlPanelController.Algor.PictureBox = PictureBox;
		}

		public MyGridDataBoundGrid Grid { get; private set; }
		public bool IsOpenPanel { get; set; }
		/// <summary>
		/// Picture boxes of the panels in tabs, collected as the tabs are built.
		/// </summary>
		public List<MyPictureBox> ListPictureBox { get; } = new List<MyPictureBox>();
		/// <summary>
		/// Detail panels registered by BuildSpecificationControls; their order is the F6 order.
		/// </summary>
		public List<MyControlPanel> SpecChildPanel { get; } = new List<MyControlPanel>();
		/// <summary>
		/// Bound edit controls keyed by mapping name; set to null on Dispose.
		/// </summary>
		public Dictionary<string, IEdenBindable> BindedControls { get; private set; } = new Dictionary<string, IEdenBindable>();
		/// <summary>
		/// Working times by kodskl, filled only for HR05V2BZ.
		/// </summary>
		public Dictionary<string, string> HarmBz { get; } = new Dictionary<string, string>();

		public string GridSelectedRows => Grid != null ? Grid.SelectedRows : string.Empty;
		/// <summary>
		/// -1 without a grid.
		/// </summary>
		public int GridRowIndex => Grid?.CurrentCell.RowIndex ?? -1;

		public MyControlPanel SpecMasterPanel { get; set; }
		/// <summary>
		/// A panel is a detail panel exactly when it has a master.
		/// </summary>
		public bool IsSpec => SpecMasterPanel != null;

		public override string ToString() {
			return base.ToString() + " " + Name;
		}

		#region MyControlPanel state members
		public bool ComboChanged { get; set; }
		public MyLabelMenu MenuPanel { get; private set; }
		public MyMapsApi MapsApi { get; set; }
		public MyControl MyControl { get; set; }
		public MyControl MyControlChild { get; set; }
		/// <summary>
		/// When false, position changes only set AlgorPrevNextRun instead of running step 3.
		/// </summary>
		public bool AlgorPrevNext { get; set; } = true;
		public bool AnyUser { get; set; }
		public bool DroppedKropki { get; set; }
		public bool EscPanel { get; set; } = true;
		public int Splitter { get; set; }
		public bool AlgorPrevNextRun { get; set; }
		public bool FocusActive { get; set; }
		public bool IsValidating { get; set; }
		/// <summary>
		/// Raised only while PrzepiszKropki copies a value into this master.
		/// </summary>
		public bool PrzepisywanieZKropek { get; private set; }
		public event Action IsFocusChanged;
		/// <summary>
		/// Raised through InvokeColumnChanged; tab and filter setup subscribe to it to reload
		/// dependent children.
		/// </summary>
		public event Action<string> ColumnChanged;
		private void OnIsFocusChanged() {
			IsFocusChanged?.Invoke();
		}
		public MySelectionGrid MySelectionGrid { get; set; }

		#endregion

		/// <summary>
		/// Interface members forward to the Control properties.
		/// </summary>
		string IEdenControl.Name { get => Name; set => Name = value; }
		bool IEdenControl.Enabled { get => Enabled; set => Enabled = value; }
		bool IEdenControl.Visible { get => Visible; set => Visible = value; }

		public PanelParams PanelParams { get; }

		/// <summary>
		/// Refreshes the picture boxes with RefreshAlgor that sit directly in either half.
		/// </summary>
		public void RefreshPanel() {
			RefreshPictureBox(Panel2.Controls);
			RefreshPictureBox(Panel1.Controls);
		}

		private static void RefreshPictureBox(IList controlCollection) {
			controlCollection.Cast<Control>().Where(x => x is MyPictureBox).Cast<MyPictureBox>().Where(x => x.RefreshAlgor).ToList().ForEach(x => x.Refresh());
		}

		/// <summary>
		/// Empties every detail panel that has a data source.
		/// </summary>
		public virtual void ClearDataInSpecChildPanels() {
			foreach (var specChildPanel in SpecChildPanel.Where(x => x.ControlPanelController.HasDataSource)) {
				specChildPanel.ControlPanelController.Clear();
			}
		}

		/// <summary>
		/// After a new record is added, the RTF editors of the named panels are refreshed.
		/// </summary>
		private void ControlPanelControllerOnFinishedAddNew() {
			if (Name == "PRS08")
			{
				(DalvofenBuilder.FindBottomControl(this, "rtf") as RichTextBoxEditorP)?.CheckRTF(true, false);
			}
			if (Name == "PRR01P" || Name == "PRR02P")
			{
				if (Panel2.Controls.Count > 0)
				{
					if (Panel2.Controls[0] is MyTabControlAdv tabControlAdv)
					{
						(DalvofenBuilder.FindBottomControl(tabControlAdv.SelectedTab, "rtf") as RichTextBoxEditorP)?.CheckRTF(true, false);
					}
				}
			}
		}

		/// <summary>
		/// For these four panels a record is added only when the list is empty, and its graph is
		/// created; HR03 always adds one with a graph.
		/// </summary>
		public void AddNew()
		{
			if (Name is "HR05BZ" or "HR04BZ" or "HR05V2BZ" or "HR04V2BZ") {
				if (ControlPanelController.Count != 0) return;
				ControlPanelController.AddNew();
				if (ControlPanelController.IsNew) {
					PictureBox.MyGraphHarm.HarmNowy(this);
				}
			}
			else if (Name == "HR03") {
				ControlPanelController.AddNew();
				if (ControlPanelController.IsNew) {
					PictureBox.MyGraphHarm.HarmNowy(this);
				}
			} else {
				ControlPanelController.AddNew();
			}
		}

		/// <summary>
		/// Runs before a save and cancels it on the first failed check: panel-specific fixes,
		/// focus, then the current cell's algorithm steps 2 and 3 and the text box validation.
		/// </summary>
		private void ControlPanelControllerOnBeforeSave(object sender, CancelEventArgs cancelEventArgs)
		{
			// HS22 moves the current cell to "format" before saving from a combo.
			if (Name == "HS22" && Grid.GridBoundColumns["rowne"].StyleInfo.CellType == "MyComboBox")
			{
				ControlPanelController.Algor.PanelSetCurrentCell("format");
			}
			if (Name == "HS20")
			{
				// HS20's date form is checked by ValidDateHs20, and the column turns back into
				// text with its value kept.
				if (Grid.GridBoundColumns["rowne"].StyleInfo.CellType == "MyDateTimePicker")
				{
					object r = ControlPanelController.GetCellValue("rowne");
					object opera = ControlPanelController.GetCellValue("opera");
					if (!ValidDateHs20(r.ToString(), opera.ToString())) {
						Messages.ShowError("Błędna data !   Powinno być : RRRR-MM-DD  lub  RRRR-MM-DD|RRRR-MM-DD", "Komunikat");
						cancelEventArgs.Cancel = true;
						return;
					}
					Grid.GetColStyleInfo("rowne").CellType = "MyTextBox";
					Grid.Refresh();
					ControlPanelController.SetCellValue("rowne", r);
				}
				// HS20's combo form stores the dictionary key of the shown text in "w_do", or the
				// raw value if the lookup fails.
				if (Grid.GridBoundColumns["rowne"].StyleInfo.CellType == "MyComboBox")
				{
					ControlPanelController.Algor.PanelSetCurrentCell("format");
					object val = ControlPanelController.GetCellValue("rowne");
					object rowne = GetCellText("rowne");
					if ((string.Empty.Equals(rowne)) && (val != null))
					{
						rowne = val.ToString();
					}
					object opera = ControlPanelController.GetCellValue("opera");
					object druk = ControlPanelController.GetCellValue("druk");
					object indexVal;
					try
					{
						indexVal = ((IMyDictionary)Grid.CurrentCell.Renderer.CurrentStyle.DataSource).FindStringExact(rowne.ToString(), false);
					}
					catch (Exception)
					{
						indexVal = val?.ToString();
					}
					Grid.GetColStyleInfo("rowne").CellType = "MyTextBox";
					Grid.Refresh();
					// With no "druk", rowne and opera are cleared. An operator other than "=" or
					// "<>" becomes "=".
					if (druk == null)
					{
						rowne = string.Empty;
						opera = string.Empty;
					}
					else if (!string.IsNullOrEmpty(opera.ToString()) && opera.ToString() != "=" && opera.ToString() != "<>")
					{
						opera = "=";
					}
					ControlPanelController.SetCellValue("opera", opera);
					ControlPanelController.SetCellValue("rowne", rowne);
					ControlPanelController.SetCellValue("w_do", indexVal);
				}
			}
			if (Name == "HR05BZ" || Name == "HR04BZ" || Name == "HR05V2BZ" || Name == "HR04V2BZ")
			{
				PictureBox.MyGraphHarm.HarmUpdate(this);
				// These panels save only when Validate passes after the graph is written back.
				if (!Validate())
				{
					cancelEventArgs.Cancel = true;
					return;
				}
			}
			Console.WriteLine("Save(3)");
			// A native focus handle that belongs to no managed control, or no focus at all,
			// cancels the save.
			var h = NativeMethods.GetFocus();
			if (h != IntPtr.Zero)
			{
				if (FromHandle(h) == null)
				{
					Messages.ShowMessage("ctrlFocus nie wskazuje na obiekt", "Komunikat");
					cancelEventArgs.Cancel = true;
					return;
				}
			}
			else
			{
				Messages.ShowMessage("ctrlFocus is null", "Komunikat");
				cancelEventArgs.Cancel = true;
				return;
			}
			// Resets the algorithm result that the steps below may set to false.
			ControlPanelController.Algor.DodajZmienna("result", true);
			 
			// Only a save started from the grid runs the current cell's steps.
			if (Grid != null && sender == Grid)
			{
				if (Name == "SR02POZ")
				{
					// SR02POZ validates the current cell twice.
					Grid.CurrentCell.Validate();
				}
				Grid.CurrentCell.Validate();
				// CellErrors is keyed "row,col", so a cell with an error skips the steps.
				if (!Grid.CellErrors.ContainsKey(Grid.CurrentCell.RowIndex + "," + Grid.CurrentCell.ColIndex))
				{
					if (Grid.CurrentCell.ColIndex > 0)
					{
						var fieldNr = Grid.Binder.ColIndexToField(Grid.CurrentCell.ColIndex);
						var mappingName = Grid.GridBoundColumns[fieldNr].MappingName;
						// MyLoosingFocus(true) brackets steps 2 and 3 as if the cell lost the
						// focus, and is turned off on every exit path.
						Grid.MyLoosingFocus(true);
						ControlPanelController.RunAlgorCv(2, mappingName);
						if (!ControlPanelController.Algor.Result)
						{
							cancelEventArgs.Cancel = true;
							return;
						}
						// As by Tab, the edit ends before step 3: a text its field cannot take is refused with its message.
						if (!Grid.CurrentCell.EndEdit())
						{
							Grid.MyLoosingFocus(false);
							cancelEventArgs.Cancel = true;
							return;
						}
						ControlPanelController.RunAlgorCv(3, mappingName);
						Grid.MyLoosingFocus(false);
					}
				}
				else if (!Grid.Model.HideCols[Grid.GridBoundColumns[Grid.CurrentCell.ColIndex - 1].MappingName])
				{
					cancelEventArgs.Cancel = true;
					return;
				}
				Console.WriteLine("Save(4)");
			}
			// A false result from any step, even without a grid, cancels the save.
			if (!ControlPanelController.Algor.Result)
			{
				cancelEventArgs.Cancel = true;
				return;
			}
			Console.WriteLine("Save(5)");
			// A save started from a text box also needs that box to be valid.
			var textBox = sender as MyTextBox;
			if (textBox != null)
			{
				textBox.MyValidate();
				if (!textBox.IsValid)
				{
					cancelEventArgs.Cancel = true;
				}
			}
		}

		private void ControlPanelControllerMasterRecordMoved()
		{
			RefreshRtf();
		}

		/// <summary>
		/// Refreshes the RTF editors, or the folder tree of PRO05 and PRxx, after the master record
		/// moves.
		/// </summary>
		private void RefreshRtf()
		{
			if (Name == "PRS08")
			{
				(DalvofenBuilder.FindBottomControl(this, "rtf") as RichTextBoxEditorP)?.CheckRTF(false, true);
			}
			if (Name == "PRR01P" || Name == "PRR02P")
			{
				if (Panel2.Controls.Count > 0)
				{
					if (Panel2.Controls[0] is MyTabControlAdv)
					{
						(DalvofenBuilder.FindBottomControl(((MyTabControlAdv)Panel2.Controls[0]).SelectedTab, "rtf") as RichTextBoxEditorP)?.CheckRTF(false, true);
					}
				}
			}
			if (Name == "PRO05" || Name == "PRxx")
			{
				((IFolder)(DalvofenBuilder.FindBottomControl(this, "treePanel") as Panel)?.Tag)?.RefreshView(this, false);
			}
		}

		/// <summary>
		/// After a save outside edit mode, the graphs of these panels are redrawn; the record count
		/// is updated in every case.
		/// </summary>
		private void ControlPanelControllerOnAfterSave()
		{
			if (!ControlPanelController.IsEdit)
			{
				if (Name == "HR05BZ" || Name == "HR04BZ" || Name == "HR05V2BZ" || Name == "HR04V2BZ" || Name == "HR03")
				{
					PictureBox.MyGraphHarm.HarmRefresh(this);
				}
			}
			MyDockPanel?.SetRecCount();
		}

		private void ControlPanelControllerOnAfterDelete()
		{
			if (Name == "HR05BZ" || Name == "HR04BZ" || Name == "HR05V2BZ" || Name == "HR04V2BZ")
			{
				PictureBox.MyGraphHarm.HarmRefresh(this);
			}
			MyDockPanel?.SetRecCount();
		}

		/// <summary>
		/// Checks and normalises HS20's date filter, writing "w_do" and sometimes "opera". Returns
		/// false when the text is not a valid date or range.
		/// </summary>
		public bool ValidDateHs20(string data, string opera)
		{
			// An empty date clears "w_do", and clears "opera" unless it is "=" or "<>".
			if (string.IsNullOrEmpty(data))
			{
				if (opera != "=" && opera != "<>")
				{
					object opr = string.Empty;
					ControlPanelController.SetCellValue("opera", opr);
				}
				object x = string.Empty;
				ControlPanelController.SetCellValue("w_do", x);
				return true;
			}
			// No operator means "~", under which the text is stored as typed.
			if (string.IsNullOrEmpty(opera))
			{
				ControlPanelController.SetCellValue("opera", "~");
				opera = "~";
			}
			if (opera.Contains("~"))
			{
				ControlPanelController.SetCellValue("w_do", data);
				return true;
			}
			// "<=>" needs a "|" range, and a range forces "<=>".
			if ((opera == "<=>") && (!data.Contains("|")))
			{
				return false;
			}
			if ((opera != "<=>") && (data.Contains("|")))
			{
				ControlPanelController.SetCellValue("opera", "<=>");
			}
			if (data.Contains("|"))
			{
				DateTime dii, d2;
				var par0 = data.Split('|')[0];
				var par1 = data.Split('|')[1];
				// A start of YYYY-MM gets day 01, and a start of YYYY gets January 1.
				if (par0.Length == 7)
				{
					par0 += "-01";
				}
				else if (par0.Length == 4)
				{
					par0 += "-01-01";
				}
				// An end of YYYY-MM gets that month's last day, 29 for a leap February; an end of
				// YYYY gets December 31.
				if (par1.Length == 7)
				{
					if ((int.TryParse(par1.Substring(0, 4), out int year)) && (int.TryParse(par1.Substring(5, 2), out int month)) && month >= 1 && month <= 12)
					{
						par1 = par1 + "-" + DateTime.DaysInMonth(year, month);
					}
				}
				else if ((par1.Length == 4) && (int.TryParse(par1.Substring(0, 4), out int year1)))
				{
					par1 = par1 + "-12-" + DateTime.DaysInMonth(year1, 12);
				}
				// Both ends must parse; the range is stored as two short dates joined by "|".
				if ((DateTime.TryParse(par0, out dii)) && (DateTime.TryParse(par1, out d2)))
				{
					// ToShortDateString follows the current culture's short date format.
					object x = dii.ToShortDateString() + "|" + d2.ToShortDateString();
					ControlPanelController.SetCellValue("w_do", x);
					return true;
				}
			}
			else
			{
				// A single date must be exactly 10 characters, such as YYYY-MM-DD, before it is
				// parsed.
				if ((data.Length == 10) && (DateTime.TryParse(data, out DateTime d)))
				{
					ControlPanelController.SetCellValue("w_do", d.ToShortDateString());
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Moves the user to the first required field that is still empty: first grid columns, then
		/// bound text boxes. Does nothing without a grid.
		/// </summary>
		public void ValidateNotNullOnSave()
		{
			if (Grid == null)
			{
				return;
			}
			if (Grid.GridBoundColumns.Count > 0)
			{
				// Every bound column must have an entry in PanelParams.Columns.
				foreach (GridBoundColumn colum in Grid.GridBoundColumns)
				{
					if (PanelParams.Columns[colum.MappingName].ValNotNull &&
						DBNull.Value == ControlPanelController.GetCellValue(colum.MappingName) &&
						!Grid.Model.HideCols[colum.MappingName])
					{
						// Steps 2 and 3 of the column being left run before the cell moves.
						if (Grid.CurrentCell.ColIndex > 0)
						{
							int field_nr = Grid.Binder.ColIndexToField(Grid.CurrentCell.ColIndex);
							var mappingName = Grid.GridBoundColumns[field_nr].MappingName;
							Grid.MyLoosingFocus(true);
							ControlPanelController.RunAlgorCv(2, mappingName);
							ControlPanelController.RunAlgorCv(3, mappingName);
							Grid.MyLoosingFocus(false);
						}
						// Only the first empty required column is visited.
						Grid.CurrentCell.MoveTo(Grid.CurrentCell.RowIndex, colum.Position);
						return;
					}
				}
			}
			// Check boxes, hidden boxes and "kurs" are exempt; a failing step 2 stops before the
			// focus moves.
			foreach (var control in BindedControls)
			{
				if (!PanelParams.Columns[control.Key].ValNotNull ||
					PanelParams.Columns[control.Key].ClassName == "CheckBox" ||
					DBNull.Value != ControlPanelController.GetCellValue(control.Key))
					continue;
				if (control.Value is not MyTextBox mt || !mt.Visible || control.Key == "kurs") continue;
				if (Grid.CurrentCell.ColIndex > 0)
				{
					int field_nr = Grid.Binder.ColIndexToField(Grid.CurrentCell.ColIndex);
					var mappingName = Grid.GridBoundColumns[field_nr].MappingName;
					Grid.MyLoosingFocus(true);
					ControlPanelController.RunAlgorCv(2, mappingName);
					if (!ControlPanelController.Algor.Result)
					{
						return;
					}
					ControlPanelController.RunAlgorCv(3, mappingName);
					Grid.MyLoosingFocus(false);
				}
				mt.Controls[0].Focus();
				return;
			}
		}
		/// <summary>
		/// A current row exists when there are rows and no new record is pending.
		/// </summary>
		private bool HasCurrentRow()
		{
			return ControlPanelController.Count > 0 && !ControlPanelController.BeforeAddNew;
		}
		/// <summary>
		/// A detail panel may load only while its master has a current row.
		/// </summary>
		private bool PrerequisitiesForReloadDataAreMet()
		{
			return !IsSpec || SpecMasterPanel.HasCurrentRow();
		}

		/// <summary>
		/// Panels that load even without a master row.
		/// </summary>
		private static readonly HashSet<string> alwaysReloadData = new HashSet<string>()
		{
			"PRR08SPECD",
			"PRP05A",
			"PRR06SPECAD",
			"PRR06KSPECP1",
			"PACZKI2POZ",
			"PRR06KSPECW",
			"PACZKI3POZ",
			"SR01POZKRA",
			"PRR06SPECADN",
			"SR01FAK",
			"SR01ZAL",
			"PRR01SPECMAG",
			"MR01SPECZLE",
			"PRO01KO1",
			"PRR01POE",
			"PRO01P",
			"PRO00S",
			"MR01SPECREZ",
			"PRRPROCESY",
			"ZR01PZFZ",
			"MR01WYS",
			"E_DEKLARACJE_GENERUJ",
			"PRO00UWAGI",
			"SELEKCJAKONTR",
			"SELEKCJAPRAC",
			"SELEKCJAZLEC",
			"PN01SKSMG",
			"PS01B1",
			"PS01D1",
			"PN02SK3",
			"PS16A",
			"OPL51A",
			"OCR02SPECO",
			"OCR03SPEC2",
			"OCR03SPECO",
			"OCR05SPECO",
			"OCR04SPEC2",
			"OCR01OP",
			"PRR01_KONTAKT",
			"ZR01JB",
			"OCA06A",
			"OCR02SPECK",
			"HR05BZC"
		};

		private bool AlwaysReloadsData()
		{
			return alwaysReloadData.Contains(Name);
		}
		/// <summary>
		/// True for top-level panels, for masters with a current row, for open panels and for the
		/// listed names.
		/// </summary>
		public bool CanReloadData()
		{
			return PrerequisitiesForReloadDataAreMet() || IsOpenPanel || AlwaysReloadsData();
		}
		/// <summary>
		/// Scales the configured font to the toolstrip's DPI: size 10 at 120 DPI becomes 8. Needs
		/// ToolStrips[0].
		/// </summary>
		public Font GetFont()
		{
			using (var g = ToolStrips[0].CreateGraphics())
			{
				return new Font(DalvofenPar.EdenFont.Name, DalvofenPar.EdenFont.Size * 96f / g.DpiX,
					DalvofenPar.EdenFont.Style, DalvofenPar.EdenFont.Unit, DalvofenPar.EdenFont.GdiCharSet, DalvofenPar.EdenFont.GdiVerticalFont);
			}
		}

		/// <summary>
		/// Lets other code raise ColumnChanged on this panel, as PrzepiszKropki does on the master.
		/// </summary>
		public void InvokeColumnChanged(string columnName) {
			ColumnChanged?.Invoke(columnName);
		}
		/// <summary>
		/// Created first in the constructor and used by every data step of the panel.
		/// </summary>
		public ControlPanelController ControlPanelController { get; }
	}
}
