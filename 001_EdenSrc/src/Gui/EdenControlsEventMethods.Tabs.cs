/*
 * Handles tab commands on forms: opening a tab page built from a dalvofen definition, closing the
 * selected page, and passing save, delete, new, edit and cancel to the panel that holds keyboard
 * focus. Several guard predicates start at the focused control, or at a given one, and walk up the
 * parent chain to decide whether a record is being edited; most show a message when they return
 * true. OpenTab and CloseTab share state through MyForm: TabControl is created on the first open
 * and removed when the last page closes, and OpenTabTabPageAdv is set only while a page is being
 * built. CloseTabSender is set only while a closed page is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Eden.Src.AlgorRuntime;
using System.Linq;

using Eden.Src.Gui.Controls;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Utils;
using System.Security.Cryptography;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Tables;
using Syncfusion.Pdf.Interactive;
using Syncfusion.Pdf;
using System.Drawing;
using System.IO;

namespace Eden.Src.Gui
{
	/// <summary>
	/// Obsługa czynności tabowych zamiast wyrażeń dalvofen
	/// </summary>
	public partial class EdenControlsEventMethods
	{
		/// <summary>
		/// Otwieramy tab
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void OpenTab(object sender, string par)
		{
			// The native focus handle is read first; when focus is in a calendar, time picker or
			// list box, the open is refused with the edit-mode message before anything else runs.
			Control ctrl = null;
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				ctrl = Control.FromHandle(pControl);
			}

			Control ctrl2 = null;
			if (ctrl != null) 
			{ 
				ctrl2 = ctrl; 
			}

			if (ctrl2 != null)
			{
				if ((ctrl2 is EditCalendar) || (ctrl2 is MyTimePicker) || (ctrl2 is MyListBox))
				{
					Messages.ShowRecordInEditMode();
					return;
				}
			}

			// par is split on '|'. The first item is the dalvofen passed to both the algor and the
			// builder. The optional second item is a view string handed to SaveView with ';' as
			// separator. For example "ABC|x;y" gives dalvofen "ABC" and view "x;y".
			string[] param = par.Split('|');

			string dalvofen = param[0];

			// When the sender has no form, the loop keeps the last MyForm found in
			// Application.OpenForms, not the first.
			MyForm myForm = (sender as IEdenControl).MyForm;
			if (myForm == null)
			{
				FormCollection mForm = Application.OpenForms;

				for (int i = 0; i < mForm.Count; i++)
				{
					if (mForm[i] is MyForm)
					{
						myForm = mForm[i] as MyForm;
					}
				}
			}

			// A fresh algor is created for each open. The open goes on only when Result is true
			// after the OpenTab_nowa_zakladka section has run.
			myForm.Algor = AlgorRuntimeFactory.Create(sender);
			myForm.Algor.DodajZmienna("result", true);
			myForm.Algor.RunAlgor(param[0], MyControlAlgorSec.OpenTab_nowa_zakladka);
			if (!myForm.Algor.Result) return;

			//to mam nadzieje rozwiaze problem otwierania wielu decyzji
			if (IsEditFormAbs(myForm))
				return;

			// The early returns above all happen before the form's layout is suspended. It is
			// resumed either in the existing-tab branch or near the end of the method.
			myForm.SuspendLayout();
			if (myForm.TabControl == null)
			{
				// The tab control is created only when the form has none. It stays in suspended
				// layout until the page has been built, and the handler added here clears the
				// status strip header and cell texts on every tab switch. Because CloseTab sets
				// TabControl to null after the last page closes, the next open creates a new
				// control with a new handler.
				myForm.TabControl = new MyTabControlAdv();
				myForm.TabControl.Name = "TabControl";
				myForm.TabControl.Top = 2000;

				myForm.TabControl.SuspendLayout();

				myForm.Controls.Add(myForm.TabControl);

				myForm.TabControl.BringToFront();

				myForm.TabControl.SelectedIndexChanged += delegate
				{
					myForm.StatusStip.HeaderText.Text = string.Empty;
					myForm.StatusStip.CellValue.Text = string.Empty;
				};
			}

			MyTabPageAdv tabPage = null;

			// Pages are matched by caption against the sender's Text. A match reselects the
			// existing page and returns instead of building a second one, so senders with equal
			// Text share one page.
			if (myForm.TabControl.TabPages.Count > 0)
			{
				for (int i = 0; i < myForm.TabControl.TabPages.Count; i++)
				{
					if (myForm.TabControl.TabPages[i].Text == (sender as IEdenControl).Text)
					{
						tabPage = myForm.TabControl.TabPages[i] as MyTabPageAdv;
						myForm.TabControl.SelectedIndex = i;
						myForm.ResumeLayout();
						// wybranie foucsControl

						MyTabPageAdv sTP = myForm.TabControl.SelectedTab as MyTabPageAdv;
						// After SelectedIndex is set, the selected page is the matched one. Its
						// FocusControl is read before SelectedTab is assigned and written back
						// afterwards, and that control then receives focus.
						Control fc = sTP.FocusControl;

						myForm.TabControl.SelectedTab = tabPage;

						if (fc != null)
						{
							sTP.FocusControl = fc;
							tabPage.FocusControl.Focus();
						}

						// For a page whose first control is named "HR05V2", the splitter is set
						// from the screen height. On a 1080-pixel-high screen it becomes 1080 -
						// 600 = 480, or 380 when the vertical scale factor is above 1.2.
						if (tabPage.Controls.Count > 0 && tabPage.Controls[0].Name == "HR05V2")
						{
							MyControlPanel pl = tabPage.Controls[0] as MyControlPanel;
							Rectangle screenSize = Screen.GetBounds(pl);
							if (LayoutHelper.ScaleFactor.Height > 1.2)
								pl.SplitterDistance = screenSize.Height - 600 - 100;
							else
								pl.SplitterDistance = screenSize.Height - 600;
						}

						return;
					}
				}
			}

			if (tabPage == null)
			{
				// A new page takes the sender's Text as caption and the optional view from the
				// second parameter. It stores the whole split array in Param before it is added to
				// the tab control.
				tabPage = new MyTabPageAdv(myForm);
				tabPage.Text = (sender as IEdenControl).Text ;
				if (param.Length > 1 && !string.IsNullOrEmpty(param[1].Trim()))
				{
					tabPage.SaveView(param[1].Trim(), ';');
				}
				tabPage.Param = param;
				myForm.TabControl.TabPages.Add(tabPage);
			}
			else
            {
				if (param.Length > 1 && !string.IsNullOrEmpty(param[1].Trim()))
				{
					tabPage.SaveView(param[1].Trim(), ';');
				}
			}

			tabPage.SuspendLayout();

			try
			{
				// OpenTabTabPageAdv points at the new page only while the dalvofen is built. The
				// finally block clears it even when the build throws.
				myForm.OpenTabTabPageAdv = tabPage;

				// The builder fills the page from the dalvofen. FindBottomControl then finds a
				// data-bound grid, and the loop follows Panel.SpecMasterPanel.Grid links until it
				// reaches a panel without a spec master or a null grid. OnEnterRecordView runs
				// only on a grid that ends such a chain.
				DalvofenBuilder.GetInstance.BuildDalvofen(sender as IEdenControl, dalvofen, tabPage);

				Control cc = DalvofenBuilder.FindBottomControl(tabPage, typeof(MyGridDataBoundGrid));
				while (cc != null)
				{
					if (((MyGridDataBoundGrid)cc).Panel.SpecMasterPanel == null) break;
					cc = ((MyGridDataBoundGrid)cc).Panel.SpecMasterPanel.Grid;
				}

				if (cc != null)
				{
					((MyGridDataBoundGrid)cc).Panel.ControlPanelController.RunAlgorAv(MyControlAlgorSec.OnEnterRecordView);
				}

			}
			catch (Exception ex)
			{
				// A build failure is shown with its message and stack trace. The method then still
				// resumes layout and arranges focus on the partly built page.
				Messages.ShowError("Błąd podcza budowania alforu zakładki", "Komunikat", ex.Message + "\n\n" + ex.StackTrace, true);
			}
			finally
			{
				myForm.OpenTabTabPageAdv = null;
			}

			tabPage.ResumeLayout();
			myForm.TabControl.ResumeLayout();

			if (sender == null) return;

			// When other pages exist, the new page is selected with the tab control's Tag set to
			// "OpenTab" during the switch. The FocusControl of the previously selected page is
			// saved before the switch and put back after it.
			if (myForm.TabControl.TabPages.Count > 1)
			{
				myForm.TabControl.Tag = "OpenTab"; // trzeba chyba wylaczyc EnterKeyController - inaczej wywoluje zapisz

				MyTabPageAdv sTP = myForm.TabControl.SelectedTab as MyTabPageAdv;
				Control fc = sTP.FocusControl;

				myForm.TabControl.SelectedTab = tabPage;

				sTP.FocusControl = fc;

				myForm.TabControl.Tag = null;
			}


			if (sender == null)
			{
				tabPage.Focus();
				return;
			}

			if (myForm.TabControl.Dock != DockStyle.Fill)
			{
				myForm.TabControl.Dock = DockStyle.Fill;
			}

			// This repeats the spec-master chain walk, and mcp is the panel of the grid it ends
			// on. EscPanel stays false while focus is arranged and is set back to true at the end.
			// CloseTab returns early for a focused grid whose panel has EscPanel false, so a close
			// arriving through the DoEvents calls in between is ignored.
			Control c = DalvofenBuilder.FindBottomControl(tabPage, typeof(MyGridDataBoundGrid));
			while (c != null)
			{
				if (((MyGridDataBoundGrid)c).Panel.SpecMasterPanel == null) break;
				c = ((MyGridDataBoundGrid)c).Panel.SpecMasterPanel.Grid;
			}

			MyControlPanel mcp = null;
			
			if (c != null)
			{
				mcp = ((MyGridDataBoundGrid)c).Panel;
				if (mcp != null)
				{
					mcp.EscPanel = false;
					// Every panel except "PRR04A" loses 5 pixels of height.
					if (mcp.Name != "PRR04A")
						mcp.Bounds = new Rectangle(mcp.Bounds.X, mcp.Bounds.Y, mcp.Bounds.Width, mcp.Bounds.Height - 5);
				}
			}

			myForm.ResumeLayout();

			if (mcp != null)
			{
				// The picture box and Panel2 are hidden while focus is moved, and shown again
				// right after.
				if (mcp.PictureBox != null)
				{
					mcp.PictureBox.Visible = false;
					mcp.Panel2.Visible = false;
				}

				if (mcp.SpecMasterPanel != null)
				{
					if (mcp.SpecMasterPanel.Grid != null)
					{
						mcp.SpecMasterPanel.Grid.Focus();
						tabPage.FocusControl = mcp.SpecMasterPanel.Grid;
						mcp.SpecMasterPanel.FixSplitter();
					}
					else
					{
						c.Focus();
						tabPage.FocusControl = c;
						mcp.FixSplitter();
					}
				}
				else
				{
					// The first page's focus control is focused before c. Tag is "OpenTab" while c
					// takes focus, and c then becomes the new page's FocusControl before the
					// panel's splitter is fixed.
					if (myForm.TabControl.TabPages.Count > 0 && (myForm.TabControl.TabPages[0] as MyTabPageAdv).FocusControl != null)
						(myForm.TabControl.TabPages[0] as MyTabPageAdv).FocusControl.Focus();

					myForm.TabControl.Tag = "OpenTab";
					c.Focus();
					myForm.TabControl.Tag = null;
					tabPage.FocusControl = c;
					mcp.FixSplitter();
				}				
			}

            if (mcp != null) 
			{ 
				if (mcp.PictureBox != null)
				{
					mcp.PictureBox.Visible = true;
					mcp.Panel2.Visible = true;
				}
			}

			// DoEvents lets the queued focus and visibility changes be processed before the stored
			// control is refocused and before the OnVisible section runs.
			Application.DoEvents();
			if (tabPage.FocusControl != null)
			{
				tabPage.FocusControl.Focus();
				if (mcp != null && mcp.Grid != null) // unikam glupich warningow VS-a
				{
					if (!mcp.Grid.Focused) 
					{ }
				}
			}

			Application.DoEvents();

			if (mcp != null)
            {
				mcp.ControlPanelController.RunAlgorAv(MyControlAlgorSec.OnVisible);
			}

			// Only when par is exactly "xPRL01" (no view part), the "login" and "haslo" text boxes
			// under Panel2 of the page's focus control are put in edit mode, each focusing its
			// first child. The password box is handled last, so it ends up with focus.
			if (par == "xPRL01")
			{
				MyControlPanel mscp = tabPage.FocusControl as MyControlPanel;
				Control login = DalvofenBuilder.FindBottomControl(mscp.Panel2, "login");
				if (login is MyTextBox)
				{
					(login as MyTextBox).Controls[0].Focus();
					(login as MyTextBox).IsEdit=true;
				}

				Control password = DalvofenBuilder.FindBottomControl(mscp.Panel2, "haslo");
				if (password is MyTextBox)
				{
					(password as MyTextBox).Controls[0].Focus();
					(password as MyTextBox).IsEdit = true;
				}
			}

			// A last DoEvents runs before EscPanel is restored. "HR05V2" gets the same
			// screen-height splitter as an existing page, and its child panel's splitter is set to
			// 25.
			if (mcp != null) 
			{
				Application.DoEvents();
				mcp.EscPanel = true;

				if(mcp.Name == "HR05V2")
                {
					Rectangle screenSize = Screen.GetBounds(mcp);
					if (LayoutHelper.ScaleFactor.Height > 1.2)
						mcp.SplitterDistance = screenSize.Height - 600 - 100;
					else
                        mcp.SplitterDistance = screenSize.Height - 600;

					if (mcp.MyControlChild != null) mcp.MyControlChild.Panel.SplitterDistance = 25;
				}
			}
		}

		/// <summary>
		/// Returns the managed control that owns the native focus handle. It is null when nothing
		/// has focus or when Control.FromHandle finds no WinForms control for that handle.
		/// </summary>
		protected Control GetFocusControl()
		{
			Control ctrl = null;
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				ctrl = Control.FromHandle(pControl);
			}
			return ctrl;
		}

		/// <summary>
		/// Decides from the focused control whether an action must be blocked, showing a message
		/// each time it returns true; it returns false when nothing has focus. Calendars, time
		/// pickers and list boxes always block.
		/// </summary>
		public static bool IsEditPanelTab() 
		{
			Control ctrl = null;
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				ctrl = Control.FromHandle(pControl);
			}

			if (ctrl != null) // unikamglupich warningow VS-a
			{
				// The walk stops at the first MyForm: a report form blocks with the close-report
				// message, and any other form simply ends the walk.
				Control parentModal = ctrl;
				while (parentModal != null)
				{
					if (parentModal == null)
						break;

					if (parentModal is MyForm)
					{
						if ((parentModal as MyForm).IsRaport)
						{
							Messages.ShowMessage("Zamknij raport, i ponów działanie !  ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
							return true;
						}
						else
						{
							break;
						}
					}

					parentModal = parentModal.Parent;
				}

				// A focused grid blocks when its panel is editing. It also blocks when its spec
				// master panel has DroppedKropki set or is itself editing.
				if (ctrl is MyGridDataBoundGrid)
				{
					if ((ctrl as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
					{
						Messages.ShowRecordInEditMode();
						return true;
					}
					else
					{
						if ((ctrl as MyGridDataBoundGrid).Panel.SpecMasterPanel != null)
						{
							if ((ctrl as MyGridDataBoundGrid).Panel.SpecMasterPanel.DroppedKropki)
							{
								Messages.ShowRecordInEditMode();
								return true;
							}
							if ((ctrl as MyGridDataBoundGrid).Panel.SpecMasterPanel.ControlPanelController.IsEdit)
							{
								Messages.ShowRecordInEditMode();
								return true;
							}
						}
					}
				}

				// The focused control sits inside a MyTextBox, so the parent is checked. It blocks
				// when the text box's panel is editing, when the text box itself is in edit mode,
				// or when that panel's spec master is editing.
				if (ctrl.Parent != null && ctrl.Parent is MyTextBox && (ctrl.Parent as MyTextBox).Panel != null)
				{
					if ((ctrl.Parent as MyTextBox).Panel.ControlPanelController.IsEdit)
					{
						Messages.ShowRecordInEditMode();
						return true;
					}
					else
					{
						if ((ctrl.Parent as MyTextBox).IsEdit)
						{
							Messages.ShowRecordInEditMode();
							return true;
						}

						if ((ctrl.Parent as MyTextBox).Panel.SpecMasterPanel != null)
						{
							if ((ctrl.Parent as MyTextBox).Panel.SpecMasterPanel.ControlPanelController.IsEdit)
							{
								Messages.ShowRecordInEditMode();
								return true;
							}
							else
							{
								if ((ctrl.Parent as MyTextBox).Panel.SpecMasterPanel.ControlPanelController.IsEdit)
								{
									Messages.ShowRecordInEditMode();
									return true;
								}
							}
						}
					}
				}

				if ((ctrl is EditCalendar) || (ctrl is MyTimePicker) || (ctrl is MyListBox))
				{
					Messages.ShowRecordInEditMode();
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Walks from ctrl through every ancestor, checking each MyForm on the way. A report form
		/// blocks. Otherwise the first editing panel blocks, unless its MyControlChild exists,
		/// moves and is visible.
		/// </summary>
		public static bool IsEditForm(Control ctrl)
		{
			while (ctrl != null)
			{
				if (ctrl is MyForm)
				{
					if ((ctrl as MyForm).IsRaport)
					{
						Messages.ShowMessage("Zamknij raport, i ponów działanie !  ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
						return true;
					}

					List<MyControlPanel> ltp = (ctrl as MyForm).ListControlPanel;
					foreach (MyControlPanel tp in ltp)
					{
						if (tp == null) continue;

						if (tp.ControlPanelController.IsEdit)
						{
							if (tp.MyControlChild == null || !tp.MyControlChild.MoveControl || !tp.MyControlChild.Visible)
							{
								// jak jest panel bez siatki na COL mozna pominąc i poszukac dalej 
								if (tp.MyControl != null && tp.SpecChildPanel.Count > 0)
								{
									bool found = false;
									foreach (MyControlPanel cpsecTmp in tp.SpecChildPanel) 
									{ 
										if (!cpsecTmp.CanFocus) 
										{ 
											continue; 
										}
										else 
										{ 
											found = true; 
											break; 
										} 
									}
									if (found)
									{ 						
										continue; 
									}
								}

								Messages.ShowRecordInEditMode();
								return true;
							}
						}
					}
				}
				ctrl = ctrl.Parent;
			}

			return false;
		}

		/// <summary>
		/// Shows no message. The walk stops at the first MyForm or at the first MyControl with
		/// MoveControl set. At a form, any editing panel gives true. At a moving control, only an
		/// editing panel that has that control among its ancestors, compared by handle, gives true.
		/// </summary>
		public static bool IsEditTabControl(Control ctrl)
		{
			while (ctrl != null)
			{
				if (ctrl is MyForm)
				{
					List<MyControlPanel> ltp = (ctrl as MyForm).ListControlPanel;
					foreach (MyControlPanel tp in ltp)
					{
						if (tp == null) continue;

						if (tp.ControlPanelController.IsEdit)
						{
							return true;
						}
					}
					break;
				}
				else if (ctrl is MyControl && (ctrl as MyControl).MoveControl)
				{
					MyControl cm = ctrl as MyControl;

					List<MyControlPanel> ltp = cm.MyForm.ListControlPanel;
					foreach (MyControlPanel tp in ltp)
					{
						if (tp == null) continue;

						if (tp.ControlPanelController.IsEdit)
						{
							Control controlTmp = tp;
							while (controlTmp != null)
							{
								if (controlTmp.Handle == cm.Handle)
									return true;

								controlTmp = controlTmp.Parent;
							}
						}
					}

					break;
				}
				ctrl = ctrl.Parent;
			}

			return false;
		}
		
		/// <summary>
		/// Calendars and list boxes block at once, without a message. The MyTabPageAdv and
		/// MyControlPanel found by FindTopControl from the focused control are kept for the
		/// comparisons below.
		/// </summary>
		public static bool IsEditFormAbs(Control ctrl)
		{
			if (ctrl is EditCalendar) return true;
			if (ctrl is MyListBox) return true;

			Control ctrlf = null;
			Control tab = null;
			{
				IntPtr pControl = NativeMethods.GetFocus();
				if (pControl != IntPtr.Zero)
				{
					Control ctrlff = Control.FromHandle(pControl);
					tab = DalvofenBuilder.FindTopControl(ctrlff, typeof(MyTabPageAdv));
					ctrlf = DalvofenBuilder.FindTopControl(ctrlff, typeof(MyControlPanel));
				}
			}

			// frompf is the From of ctrl's spec master when ctrl is such a panel, otherwise "".
			// OpenTab passes the form itself, so there frompf is "" and any editing panel with a
			// non-empty From blocks the open.
			string frompf = "";
			if (ctrl is MyControlPanel && (ctrl as MyControlPanel).SpecMasterPanel != null)
			{
				frompf = (ctrl as MyControlPanel).SpecMasterPanel.ControlPanelController.From;
			}
			
			while (ctrl != null)
			{
				if (ctrl is MyForm)
				{
					if ((ctrl as MyForm).IsRaport)
					{
						Messages.ShowMessage("Zamknij raport, i ponów działanie !  ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
						(ctrl as MyForm).Visible = true;
						(ctrl as MyForm).BringToFront();
						return true;
					}

					// Only the first MyForm is checked. An editing panel blocks if its From
					// differs from frompf or from the focused panel's From ("" when nothing is
					// focused). It also blocks if it lies in a tab control placed directly on the
					// form but on another page than the focused one.
					List<MyControlPanel> ltp = (ctrl as MyForm).ListControlPanel;
					foreach (MyControlPanel tp in ltp)
					{
						string fromf = "";
						if (ctrlf != null)
						{
							fromf = (ctrlf as MyControlPanel).ControlPanelController.From;
						}

						Control tabc = DalvofenBuilder.FindTopControl(tp, typeof(MyTabControlAdv));
						Control tabp = DalvofenBuilder.FindTopControl(tp, typeof(MyTabPageAdv));

						if (tp == null) continue;
						
						if (tp.ControlPanelController.IsEdit)
						{
							if (tp.ControlPanelController.From != frompf || tp.ControlPanelController.From != fromf || ( ( tabc != null) && ( tabc.Parent is MyForm) && (tabp != tab)))
							{
								return true;
							}
						}
						
					}

					break;
				}
				ctrl = ctrl.Parent;
			}

			return false;
		}
		
		/// <summary>
		/// A narrower version of IsEditPanelTab that also shows a message on true. It checks the
		/// report form, an editing grid panel, an editing text-box panel, and the calendar, time
		/// picker and list box controls. It skips the spec-master and the text box's own edit flag.
		/// </summary>
		public static bool IsEditPanel()
		{
			Control ctrl = null;
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				ctrl = Control.FromHandle(pControl);
			}

			if (ctrl != null) // unikam glupich warningow VS-a
			{
				Control parentModal = ctrl;
				while (parentModal != null)
				{
					if (parentModal == null)
						break;

					if (parentModal is MyForm)
					{
						if ((parentModal as MyForm).IsRaport)
						{
							Messages.ShowMessage("Zamknij raport, i ponów działanie !  ", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
							return true;
						}
						else
						{
							break;
						}
					}

					parentModal = parentModal.Parent;
				}

				if (ctrl is MyGridDataBoundGrid)
				{
					if ((ctrl as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
					{
						Messages.ShowRecordInEditMode();
						return true;
					}
				}

				if (ctrl.Parent != null && ctrl.Parent is MyTextBox && (ctrl.Parent as MyTextBox).Panel != null)
				{
					if ((ctrl.Parent as MyTextBox).Panel.ControlPanelController.IsEdit)
					{
						Messages.ShowRecordInEditMode();
						return true;
					}
				}

				if ((ctrl is EditCalendar) || (ctrl is MyTimePicker) || (ctrl is MyListBox))
				{
					Messages.ShowRecordInEditMode();
					return true;
				}
			}

			return false;
		}		
		
				
		/// <summary>
		/// Holds CloseTab's sender only while the closed page is disposed, and is null otherwise,
		/// so code run during disposal can see which control asked for the close.
		/// </summary>
		public static object CloseTabSender { get; set; }

		/// <summary>
		/// Zamykamy tab
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void CloseTab(object sender, string par)
		{
			// A close is refused when IsEditFormAbs finds a blocking edit around the focused
			// control. For a rich text box, the "rtf" editor found five parents up runs CheckRTF
			// before the page goes.
			Control ctrl = null;
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				ctrl = Control.FromHandle(pControl);
				if (ctrl != null && IsEditFormAbs(ctrl)) return;
			}

			if (ctrl is RichTextBoxEx)
			{
				Control c = DalvofenBuilder.FindBottomControl(ctrl.Parent.Parent.Parent.Parent.Parent, "rtf");
				if (c is RichTextBoxEditorP)
				{
					(c as RichTextBoxEditorP).CheckRTF(false, true);
				}

			}

			if (ctrl is MyGridDataBoundGrid)
			{
				// A grid whose panel has EscPanel false is ignored, which covers the window while
				// OpenTab is still arranging focus.
				if (!(ctrl as MyGridDataBoundGrid).Panel.EscPanel) return;

                if ((ctrl as MyGridDataBoundGrid).Panel.Name == "PRS08")
                {					
					Control c = DalvofenBuilder.FindBottomControl((ctrl as MyGridDataBoundGrid).Panel, "rtf");
					if (c is RichTextBoxEditorP)
					{
						(c as RichTextBoxEditorP).CheckRTF(false, true);
					}
				}
			}

			if (ctrl is EditCalendar) return;
			if (ctrl is MyListBox) return;

			MyForm mForm = (sender as IEdenControl).MyForm;
			MyTabControlAdv tabControl = mForm.TabControl;

			if (tabControl == null) return;

			mForm.NoValidMyControl = true;

			if (tabControl.TabPages.Count > 0)
			{
				// The selected page is captured before the panel list changes. The loop runs
				// backward so RemoveAt(n) does not shift the indices still to visit. Panels under
				// that page are removed at once, and the named spec panels are first closed
				// through CloseSpec. Panels that are disposing or disposed, or that throw during
				// the checks, are removed after the loop.
				TabPageAdv tabPageAdv = tabControl.TabPages[tabControl.SelectedIndex];

				List<MyControlPanel> listRemove = new List<MyControlPanel>();

				for(int n = mForm.ListControlPanel.Count -1; n >= 0 ; n--)
				{
					MyControlPanel mc = mForm.ListControlPanel[n];
					try
					{
						if ( mc.Disposing || mc.MyDisposed)
                        {
							listRemove.Add(mc);
						}

						Control parent;
						if (mc.Name == "HR05V2")
						{
							Rectangle screenSize = Screen.GetBounds(mc);
							if (LayoutHelper.ScaleFactor.Height > 1.2)
								mc.SplitterDistance = screenSize.Height - 600 - 100;
							else
								mc.SplitterDistance = screenSize.Height - 600;

							mc.MyControlChild.Panel.SplitterDistance = 25;
						}

						// The enclosing TabPageAdv is compared with the selected page by handle. A
						// disposed panel removed here is also in listRemove; List.Remove later
						// returns false for it and changes nothing.
						parent = DalvofenBuilder.FindTopControl(mc.Parent, (typeof(TabPageAdv)));
						if (parent != null && parent.Handle == tabPageAdv.Handle)
						{
							if (mc != null) // unikam glupich warningow VS-a
							{
								if (mc.Name == "KR01DEK" || mc.Name == "KR04RAP" || mc.Name == "KR05RAP" || mc.Name == "PN01SF2" || mc.Name == "PRR01PO" || mc.Name == "PRR01POS")
								{
									CloseSpec(mc, null);
								}
							}
							if (mForm.ListControlPanel.Contains(mc))
								mForm.ListControlPanel.RemoveAt(n);
						}
					}
					catch (Exception ex)
                    {
						string errm = ex.Message;
						listRemove.Add(mc);
					}
				}

				if(listRemove.Count > 0)
                {
					foreach (MyControlPanel pTmp in listRemove) 
					{ 
						mForm.ListControlPanel.Remove(pTmp); 
					}
                }
				listRemove.Clear();

				mForm.NoValidMyControl = true;
				tabControl.SuspendLayout();

				try
				{
					// An error from RemoveAt is ignored, and the page is still disposed with
					// CloseTabSender set.
					tabControl.TabPages.RemoveAt(tabControl.SelectedIndex);
				}
				catch (Exception)
				{
				}

				CloseTabSender = sender;
				tabPageAdv.Dispose();
				tabPageAdv = null;
				CloseTabSender = null;

				// When the last page goes, the tab control is taken off the form and disposed, and
				// TabControl becomes null so the next OpenTab creates a new one. The "rm" control
				// inside "PictureForm" is enabled again.
				if (tabControl.TabPages.Count == 0)
				{
					mForm.TabControl = null;
					mForm.SuspendLayout();
					mForm.Controls.Remove(tabControl);
					tabControl.Dispose();
					tabControl = null;
					mForm.ResumeLayout();

					if (mForm.Controls["PictureForm"] != null)
					{
						Control mc = mForm.Controls["PictureForm"].Controls["rm"];
						if (mc != null)
					    {
						    mc.Enabled = true;
					    }
					}
				}
				else
				{
					tabControl.ResumeLayout();
				}
			}
			
			// NoValidMyControl stays true during removal and is reset here, also when the tab
			// control had no pages. Focus then goes to the stored FocusControl of the page
			// selected after the removal.
			mForm.NoValidMyControl = false;
			mForm.StatusStip.CellValue.Text = "---";

			if(tabControl!=null && tabControl.TabPages.Count > 0)
			{
				if((tabControl.TabPages[tabControl.SelectedIndex] as MyTabPageAdv).FocusControl != null)
					(tabControl.TabPages[tabControl.SelectedIndex] as MyTabPageAdv).FocusControl.Focus();
			}
        }


		/// <summary>
		/// Anulowanie
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void AnulujTab(object sender, string par)
		{
			// Cancel is sent as an F10 keystroke through SendKeys, so it acts through the key
			// handling of whatever is focused; PoprawTab does the same with F2.
			SendKeys.Send("{F10}");
		}

		/// <summary>
		///  Zapisuje 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void ZapiszTab(object sender, string par)
		{
			// In a MyTextBox whose panel is editing, OnBeforeSave and then OnAfterSave run with
			// the column's mapping name, both before Save is called.
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				Control focusControl = Control.FromHandle(pControl);
				Control control = DalvofenBuilder.FindTopControl(focusControl, typeof(MyControlPanel));
				if (control is MyControlPanel)
				{
					if (focusControl.Parent is MyTextBox && (focusControl.Parent as MyTextBox).Panel != null)
					{
						if ((focusControl.Parent as MyTextBox).Panel.ControlPanelController.IsEdit)
						{
							string bez = (focusControl.Parent as MyTextBox).ColumnParams.MappingName;
							(focusControl.Parent as MyTextBox).Panel.ControlPanelController.RunAlgorCv(MyControlAlgorSec.OnBeforeSave, bez);
							string az = (focusControl.Parent as MyTextBox).ColumnParams.MappingName;
							(focusControl.Parent as MyTextBox).Panel.ControlPanelController.RunAlgorCv(MyControlAlgorSec.OnAfterSave, az);
						}

						// When VarCtrl is above 100 on one of the three named panels, the spec is
						// closed and nothing is saved.
						if ((focusControl.Parent as MyTextBox).ColumnParams.VarCtrl > 100) // spec grid, wtedy po prostu zamknij speca
						{
							if ((control as MyControlPanel).Name == "PN01SF2" || (control as MyControlPanel).Name == "PRR01PO" || (control as MyControlPanel).Name == "PRR01POS")
							{
								CloseSpec(control as MyControlPanel, par);
								return;
							}
						}
					}

					// A panel without a grid, with focus in a MyNCTextBox, gets F12 instead of
					// Save.
					if ((control as MyControlPanel).Grid == null && focusControl != null && focusControl is MyNCTextBox)
					{
						SendKeys.Send("{F12}"); //ZAPISANIE KONFIGU	
						return;
					}

					if (focusControl != null)
						(control as MyControlPanel).ControlPanelController.Save(focusControl.Parent);
					else
						(control as MyControlPanel).ControlPanelController.Save(null);
				}
			}
		}


		/// <summary>
		/// Poprawiamy
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void PoprawTab(object sender, string par)
		{
			SendKeys.Send("{F2}");
		}

		/// <summary>
		/// Kasujemy
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void KasujTab(object sender, string par)
		{
			// Deletes through the panel that encloses the focused control. Nothing happens when
			// there is no focus or no enclosing panel, and NowyTab adds a new record the same way.
			IntPtr pControl = NativeMethods.GetFocus();
			if (pControl != IntPtr.Zero)
			{
				Control focusControl = Control.FromHandle(pControl);
				Control control = DalvofenBuilder.FindTopControl(focusControl, typeof(MyControlPanel));
				if (control is MyControlPanel)
					(control as MyControlPanel).ControlPanelController.Delete();
			}
		}

		/// <summary>
		/// Nowy 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="par"></param>
		public static void NowyTab(object sender, string par)
		{
			IntPtr pControl = NativeMethods.GetFocus();

			if (pControl != IntPtr.Zero)
			{
				Control focusControl = Control.FromHandle(pControl);
				Control control = DalvofenBuilder.FindTopControl(focusControl, typeof(MyControlPanel));
				if (control is MyControlPanel)
					(control as MyControlPanel).AddNew();
			}
		}
	}
}
