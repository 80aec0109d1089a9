/*
 * Handles report windows, window commands, menus and keyboard shortcuts for the Eden GUI through
 * static methods. RapGrid finds the sender's panel and lets algorithm 29 veto the report. It then
 * reuses or builds a floating MyControl holding a toolstrip, a status strip and a split container
 * with a MyPrinter, and runs the named report in it. cmdMaxim, cmdMinim and the window's own
 * buttons toggle a control between saved and changed bounds through the shared IsBounds/MyBounds
 * pair. Shortcut turns a key message into text such as "Ctrl+F5", RunShortCut finds a MenuControl
 * with that HotKey, and RunMenu calls the method named by its Click through reflection. The
 * remaining helpers cover streams, ASCII conversion, password change, iksys export and deleting
 * scan pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using System.Data;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using System.IO;
using System.Text;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui
{
	public partial class EdenControlsEventMethods
	{
        /// <summary>
        /// Opens the panel's report list: RapGrid's window with no report run, its CBRAPORT listing the
        /// iksys.raporty rows of the panel (object_name), picked and run by MyPrinter.cmdRapCB and cmdRapRun.
        /// </summary>
        public static void OpenRep(object sender, string par)
        {
            // An empty report name keeps the CBRAPORT picker and the TBRAPRUN button visible,
            // because RapGrid hides them only when a name is given.
            RapGrid(sender, "");
        }

        /// <summary>
        /// raportName may be "name|index", and the part after the bar reaches cmdRapGridRun as the
        /// template index. The window is keyed by panel name plus "_" plus report name, so a
        /// repeated call with the same pair reopens the existing control. Example: panel "SR01"
        /// with "FAKTURA|2" gives the window "SR01_FAKTURA" and index "2".
        /// </summary>
        public static void RapGrid(object sender, string raportName)
        {
            if (sender == null)
                return;

            MyControlPanel panel = null;
            if (sender is MyControlPanel)
            {
                panel = (MyControlPanel)sender;
            }
            else
            {
                panel = (sender as IEdenClickable).MyControlPanel;
            }

            if (panel != null)
            {
                // A report is refused while the panel's record is being edited, before any other
                // work is done.
                if (panel.ControlPanelController.IsEdit)
                {
                    Messages.ShowRecordInEditMode();
                    return;
                }
                panel.MyForm.RegexSaveAllIdFields(panel);
            }
            if (panel == null)
                return;
            // The earlier null check only guards the edit-mode test, and a missing panel returns
            // above. A sender that is neither a MyControlPanel nor an IEdenClickable
            // fails at the cast above. Panel "PR15" and panels without a grid may open a report
            // with no current record.
            if (raportName.Length > 0 && panel.ControlPanelController.Count < 1 && panel.Grid != null && panel.Name != "PR15")
            {
                Messages.ShowMessage("Brak danych (rekordu bieżącego) dla raportu. ", "Komunikat");
                return;
            }

            // For these three panels, the "rtf" editor on the selected tab is passed through
            // CheckRTF(false, true) before the report runs. This happens only when the first
            // control of Panel2 is a MyTabControlAdv.
            if (panel.Name == "PRR01P" || panel.Name == "PRR02P"  || panel.Name == "PRR07P"  )
            {
                if (panel.Panel2.Controls[0] is MyTabControlAdv)
                {
                    Control temp = DalvofenBuilder.FindBottomControl((panel.Panel2.Controls[0] as MyTabControlAdv).SelectedTab, "rtf");
                    if (temp is RichTextBoxEditorP)
                    {
                        (temp as RichTextBoxEditorP).CheckRTF(false, true);
                    }
                }
            }

            // "result" is preset to true so that algorithm 29 can cancel the report by leaving
            // Algor.Result false. A false result returns before any window is built.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(29);
            if (!panel.ControlPanelController.Algor.Result)
                return;

            if (IsEditForm(panel))
                return;

            // The flag stays set while the window is built and the report runs, and it is cleared
            // at the end of this method.
            panel.MyForm.NoValidMyControl = true;

            // Walks up to the hosting MyForm, or to a tab page that is the form's selected tab.
            // Since && binds tighter than ||, an unselected tab page does not stop the walk. The
            // report window is added to the control found here.
            Control parent = panel.Parent;
            while (parent != null)
            {
                if (parent is MyForm || parent is MyTabPageAdv && parent == panel.MyForm.TabControl.SelectedTab)
                    break;
                parent = parent.Parent;
            }

            // Only the first two parts of the split are used. Example: "FAKTURA|3" gives
            // raportName "FAKTURA" and indexWzor "3".
            string indexWzor = "";
            if (raportName.Contains("|"))
            {
                indexWzor = raportName.Split('|')[1];
                raportName = raportName.Split('|')[0];
            }

            String nazwa = panel.Name + "_" + raportName;

            MyControl ctrl;

            MyPrinter printerGrid;
            // On reuse, the printer is found through the names "SPLITTER" and "PRINTER" that the
            // build branch assigns, so renaming either one breaks reopening.
            if (parent.Controls.ContainsKey(nazwa))
            {
                ctrl = parent.Controls[nazwa] as MyControl;
                (parent.Controls[nazwa] as MyControl).OpenControl(true);
                printerGrid = ((ctrl.Controls["SPLITTER"] as MySplitContainer).Panel1.Controls["PRINTER"]) as MyPrinter;
            }
            else
            {
                // The default bounds are 815 by 470 at (100,100), scaled for the screen. A
                // clickable sender whose ControlParams has a valid area supplies its own bounds
                // instead.
                Rectangle rect = new Rectangle(100, 100, 815, 470);
                rect = Eden.Src.Utils.LayoutHelper.Scale(rect);
                IEdenClickable edenClickable = sender as IEdenClickable;
                if (edenClickable != null)
                {
                    if (edenClickable.ControlParams.HasValidArea())
                    {
                        rect = edenClickable.ControlParams.Bounds;
                    }
                }

                ctrl = new MyControl(null, rect, panel, false);
                ctrl.MoveControl = true;
                // The control stays hidden until it is fully built and is shown at the end of this
                // branch.
                ctrl.Visible = false;
                ctrl.Parent = parent;
                ctrl.Name = nazwa;
                ctrl.TextCaption = "Raport";
                ctrl.BringToFront();
                ctrl.MyForm.SaveView(":CBRAP", "'" + panel.Name + "'");

                ctrl.ToolStripStd = new MyToolStrip();
                ctrl.Controls.Add(ctrl.ToolStripStd);
                // Both builds fill the same toolstrip: first the common TBRAPORT items for the
                // window, then the items for this panel and report.
                DalvofenBuilder.GetInstance.BuildDalvofen(ctrl, "TBRAPORT", ctrl.ToolStripStd);
                DalvofenBuilder.GetInstance.BuildDalvofen(panel, "TBRAPORT|"+raportName, ctrl.ToolStripStd);

                // With a named report the picker and run button are hidden, since the report is
                // run directly below.
                if (raportName.Length > 0 && ctrl.ToolStripStd.Items.ContainsKey("CBRAPORT"))
                    ctrl.ToolStripStd.Items["CBRAPORT"].Visible = false;
                if (raportName.Length > 0 && ctrl.ToolStripStd.Items.ContainsKey("TBRAPRUN"))
                    ctrl.ToolStripStd.Items["TBRAPRUN"].Visible = false;

                // When Windows scaling is above 100, every toolstrip item gets a Tahoma 10 font.
                if (LayoutHelper.GetWindowsScreenScalingFactor(true) > 100)
                {
                    foreach (var item in ctrl.ToolStripStd.Items)
                    {
                        ((ToolStripItem)item).Font = new System.Drawing.Font("Tahoma", 10);
                    }
                }

                ctrl.StatusStip = new MyStatusStrip("");
                ctrl.Controls.Add(ctrl.StatusStip);

                MySplitContainer splitterGrid = new MySplitContainer();
                splitterGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
                splitterGrid.Name = "SPLITTER";

                // The printer keeps a reference to the splitter as its Panel and sits in Panel1.
                // Panel2 is collapsed, so only the printer area shows.
                printerGrid = new MyPrinter(new ColumnParams(), splitterGrid);
                printerGrid.Name = "PRINTER";
                printerGrid.Panel = splitterGrid;

                splitterGrid.Panel1.Controls.Add(printerGrid);
                ctrl.Controls.Add(splitterGrid);
                splitterGrid.Panel2Collapsed = true;
                splitterGrid.SplitterDistance = 470;
                printerGrid.BringToFront();
                splitterGrid.BringToFront();

                // printerGrid.Parent.Parent.Parent runs from the printer to Panel1, then to the
                // splitter, then to ctrl. For "BPlaceDokum" reports the window's Top is therefore
                // set to 2000.
                if (raportName.Contains("BPlaceDokum"))
                {
                    printerGrid.Parent.Parent.Parent.Top = 2000;
                }
                // The caption comes from the panel's text when a panel opened the report, and
                // otherwise from the clickable's ToString.
                if (sender is MyControlPanel)
                {
                    ctrl.TextCaption = panel.PanelParams.Tekst;
                }
                else
                {
                    ctrl.TextCaption = (sender as IEdenClickable).ToString();
                }

                MyToolButton ToolCancel = new MyToolButton(new ControlParams { Image = "close" }, ctrl.ToolStripStd);
                ToolCancel.Alignment = ToolStripItemAlignment.Right;
                ctrl.ToolStripStd.Items.Add(ToolCancel);

                // The handler captures the sender, panel and report name of the call that built
                // the window. Reopening reuses this window, so these stay the values from the
                // first call. Nothing happens while the form's IsRaport is true.
                ToolCancel.Click += delegate(object a, EventArgs b)
                {
                    if (panel.MyForm.IsRaport == true)
                        return;
                    panel.MyForm.IsRaport = false;
                    ctrl.CloseControl();

                    if (sender is IEdenClickable)
                    {
                        MyControlPanel myPanel = (sender as IEdenClickable).MyControlPanel;
                        //Po opuszczeniu raportu faktury proponuje zapłatę w kasie
                        if (myPanel != null && myPanel.Name == "SR01" && raportName.Contains("FAKTURA")
                            && myPanel.ControlPanelController.ControlPanelLockController.Blokada == false
                            && myPanel.ControlPanelController.GetCellValue("id") != null
                            && myPanel.ControlPanelController.GetCellValue("id") != DBNull.Value)
                        {
                            // For SR01 the sale id is the row's "id". The prompt appears only when
                            // the panel lock's Blokada is false and the id is neither null nor
                            // DBNull.
                            try
                            {
                                using (IDbCommand cmd = DbFactory.GetCommand("select count(1) as ile from mg_sprzedaz where id = @id and id_mg_spzap in (select id from mg_spzap where spzap ~*'g') and id_ks_kasa_poz is null and id_mg_rejestry in (select id from mg_rejestry where zaplata = true) "))
                                {
                                    AddParameter(cmd, "id", myPanel.ControlPanelController.GetCellValue("id"));
                                    // The query counts the sale with that id whose payment type
                                    // matches 'g' by PostgreSQL's case-insensitive regex (~*),
                                    // that has no cash entry, and whose register has zaplata set.
                                    // A result that doesn't parse counts as zero. A count above
                                    // zero asks the user, and Yes runs SR01ZAPLATA.
                                    string _ile = cmd.ExecuteScalar().ToString();
                                    int ile = 0;
                                    if (int.TryParse(_ile, out ile))
                                        if (ile > 0)
                                            if (Messages.ShowMessage("Czy wykonać zapłatę do kasy?", "Komunikat", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                // Żadanie stworzenia zapłaty
                                                myPanel.ControlPanelController.Algor.RunAlgor("SR01ZAPLATA", 0);
                                            }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Query failures are only reported. The window is already closed
                                // by this point.
                                Messages.ShowError("Błąd przy wykonywaniu zapłaty do kasy", ex);
                            }
                        }
                        if (myPanel != null)
                        {
                            // NN01 gets the same check and payment prompt, but the sale id comes
                            // from the "id_mg_sprzedaz" column.
                            if (myPanel.Name == "NN01" && raportName.Contains("FAKTURA")
                                && myPanel.ControlPanelController.ControlPanelLockController.Blokada == false
                                && myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz") != null
                                && myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz") != DBNull.Value)
                            {
                                try
                                {
                                    using (IDbCommand cmd = DbFactory.GetCommand("select count(1) as ile from mg_sprzedaz where id = @id and id_mg_spzap in (select id from mg_spzap where spzap ~*'g') and id_ks_kasa_poz is null and id_mg_rejestry in (select id from mg_rejestry where zaplata = true) "))
                                    {
                                        AddParameter(cmd, "id", myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz"));
                                        string _ile = cmd.ExecuteScalar().ToString();
                                        int ile = 0;
                                        if (int.TryParse(_ile, out ile))
                                            if (ile > 0)
                                                if (Messages.ShowMessage("Czy wykonać zapłatę do kasy?", "Komunikat", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                                {
                                                    // Żadanie stworzenia zapłaty
                                                    myPanel.ControlPanelController.Algor.RunAlgor("SR01ZAPLATA", 0);
                                                }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError("Błąd przy wykonywaniu zapłaty do kasy", ex);
                                }
                            }
                        }
                        if (myPanel != null)
                        {
                            // OCR05 repeats the NN01 check, also reading "id_mg_sprzedaz".
                            if (myPanel.Name == "OCR05" && raportName.Contains("FAKTURA")
                                && myPanel.ControlPanelController.ControlPanelLockController.Blokada == false
                                && myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz") != null
                                && myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz") != DBNull.Value)
                            {
                                try
                                {
                                    using (IDbCommand cmd = DbFactory.GetCommand("select count(1) as ile from mg_sprzedaz where id = @id and id_mg_spzap in (select id from mg_spzap where spzap ~*'g') and id_ks_kasa_poz is null and id_mg_rejestry in (select id from mg_rejestry where zaplata = true) "))
                                    {
                                        AddParameter(cmd, "id", myPanel.ControlPanelController.GetCellValue("id_mg_sprzedaz"));
                                        string _ile = cmd.ExecuteScalar().ToString();
                                        int ile = 0;
                                        if (int.TryParse(_ile, out ile))
                                            if (ile > 0)
                                                if (Messages.ShowMessage("Czy wykonać zapłatę do kasy?", "Komunikat", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                                {
                                                    // Żadanie stworzenia zapłaty
                                                    myPanel.ControlPanelController.Algor.RunAlgor("SR01ZAPLATA", 0);
                                                }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Messages.ShowError("Błąd przy wykonywaniu zapłaty do kasy", ex);
                                }
                            }
                        }

                    }
                };
                // The close button's image is replaced with the system error icon after the
                // handler is attached.
                ToolCancel.Image = SystemIcons.Error.ToBitmap();

                MyToolButton ToolMaxim = new MyToolButton(new ControlParams { Image = "raporty" }, ctrl.ToolStripStd);
                ToolMaxim.Alignment = ToolStripItemAlignment.Right;
                ctrl.ToolStripStd.Items.Add(ToolMaxim);

                // IsBounds true means the window is currently enlarged or shrunk and MyBounds
                // holds the bounds to restore. The minimize button shares this flag, so pressing
                // maximize after minimize restores the window instead of enlarging it.
                ToolMaxim.Click += delegate(object a, EventArgs b)
                {
                    if (ctrl.IsBounds)
                    {
                        ctrl.Bounds = ctrl.MyBounds;
                    }
                    else
                    {
                        ctrl.MyBounds = ctrl.Bounds;
                        ctrl.Bounds = ctrl.Parent.Bounds;
                    }
                    ctrl.IsBounds = !ctrl.IsBounds;
                };

                MyToolButton ToolMinim = new MyToolButton(new ControlParams { Image = "usun" }, ctrl.ToolStripStd);
                ToolMinim.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
                ctrl.ToolStripStd.Items.Add(ToolMinim);

                ToolMinim.Click += delegate(object a, EventArgs b)
                {
                    if (ctrl.IsBounds)
                    {
                        ctrl.Bounds = ctrl.MyBounds;
                    }
                    else
                    {
                        ctrl.MyBounds = ctrl.Bounds;
                        // Only the height changes to 50. Width and position are kept.
                        ctrl.Height = 50;
                    }
                    ctrl.IsBounds = !ctrl.IsBounds;
                };

                //--------  do wyróżnienia raportu od miniżury formularza

                ctrl.IsRaport = true;

                ctrl.Visible = true;
                ctrl.BringToFront();
                ctrl.Focus();
            }

            // The text of the sender's enclosing tab page is saved under :TYTUL_ZAKLADKI before
            // the report runs.
            Control tryControlSendKey = DalvofenBuilder.FindTopControl(sender, typeof(MyTabPageAdv));
            if (tryControlSendKey != null)
            {
                panel.MyForm.SaveView(":TYTUL_ZAKLADKI", tryControlSendKey.Text);
            }

            // An empty name leaves the window open for the user to pick a report from CBRAPORT.
            if (raportName.Length > 0)
                printerGrid.cmdRapGridRun(sender, raportName, indexWzor, panel);

            if (panel != null && panel.MyForm != null)
            {
                panel.MyForm.NoValidMyControl = false;
            }

            if (panel != null)
            {
                // RunAbort is cleared after every pass through here, including reuse of an
                // existing window.
                panel.ControlPanelController.Algor.RunAbort = false;
            }
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// cmdClose acts only when the panel isn't editing and has no child control. A floating
        /// MyControl is closed first, otherwise a panel placed directly on a tab page closes that
        /// tab, and in any other case nothing happens.
        /// </summary>
        public static void cmdClose(MyControlPanel panel, object param)
        {
            if (!panel.ControlPanelController.IsEdit && panel.MyControlChild == null)
            {
                if (panel.MyControl != null)
                {
                    panel.MyControl.CloseControl();
                    return;
                }
                if (panel.Parent is MyTabPageAdv)
                {
                    CloseTab(panel, "");
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same IsBounds toggle as the report window's maximize button. On restore, the
        /// control is hidden, resized, its parent repainted and the control shown again.
        /// </summary>
        public static void cmdMaxim(MyControlPanel panel, object param)
        {
            if (panel.MyControl != null)
            {
                if (panel.MyControl.IsBounds)
                {
                    panel.MyControl.Visible = false;
                    panel.MyControl.Bounds = panel.MyControl.MyBounds;
                    panel.MyControl.Parent.Refresh();
                    panel.MyControl.Visible = true;
                }
                else
                {

                    panel.MyControl.MyBounds = panel.MyControl.Bounds;
                    panel.MyControl.Bounds = panel.MyControl.Parent.Bounds;
                }
                panel.MyControl.IsBounds = !panel.MyControl.IsBounds;
            }
        }

        /// <summary>
        /// The shrunk height is 46 plus an int param. Example: param 20 gives 66, and a param that
        /// isn't an int counts as 0, giving 46.
        /// </summary>
        public static void cmdMinim(MyControlPanel panel, object param)
        {
            if (panel.MyControl != null)
            {
                if (panel.MyControl.IsBounds)
                {
                    panel.MyControl.Bounds = panel.MyControl.MyBounds;
                }
                else
                {
                    panel.MyControl.MyBounds = panel.MyControl.Bounds;
                    int z = 0;
                    if (param is int)
                        z = (int)param;
                    panel.MyControl.Height = 46 + z;
                }
                panel.MyControl.IsBounds = !panel.MyControl.IsBounds;
            }
        }

        public static void cmdWstaw(MyControlPanel panel, object param)
        {
        }

        /// <summary>
        /// Record navigation is ignored in edit mode. After moving the master record, the panel's
        /// data is reloaded.
        /// </summary>
        public static void cmdNext(MyControlPanel panel, object param)
        {
            if (!panel.ControlPanelController.IsEdit)
            {
                panel.ControlPanelController.NextMasterRecord();
                panel.ControlPanelController.ReloadData(false, true, false);
            }
        }

        public static void cmdPrev(MyControlPanel panel, object param)
        {
            if (!panel.ControlPanelController.IsEdit)
            {
                panel.ControlPanelController.PrevMasterRecord();
                panel.ControlPanelController.ReloadData(false, true, false);
            }
        }

        public static void cmdHelp(MyControlPanel panel, object param)
        {
        }

        public static void cmdRaport(MyControlPanel panel, object param)
        {
        }

        /// <summary>
        /// F10 goes through SendKeys, so the control that has focus processes it as a typed key.
        /// This happens only in edit mode.
        /// </summary>
        public static void cmdAnuluj(MyControlPanel panel, object param)
        {
            if (panel.ControlPanelController.IsEdit)
            {
                SendKeys.Send("{F10}");
            }
        }

        /// <summary>
        /// RunMenu does nothing when the item has no Click name.
        /// </summary>
        public static void RunMenu(object sender, MenuControl mc)
        {
            if (String.IsNullOrEmpty(mc.Click))
                return;
            // The wait cursor doubles as a re-entry guard: a second menu call while one is running
            // is dropped until the finally block restores the cursor.
            if( Cursor.Current == Cursors.WaitCursor )
                return;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The first comma-separated part of ClickPar names the target control under the
                // parent, while MyEventArgs receives the whole string.
                String[] arg = mc.ClickPar.Split(',');
                MyEventArgs e = new MyEventArgs(mc.ClickPar);

                System.Reflection.MethodInfo mi;
                Control control;
                Control parent;
                MyLabelMenu panelMenu = null;

                // A menu label's own panel comes first, then a panel sender, then the
                // MyControlPanel two levels above a sender sitting in a SplitterPanel, and
                // otherwise the sender's parent.
                if (sender is MyLabelMenu && ((MyLabelMenu)sender).Panel != null)
                    parent = ((MyLabelMenu)sender).Panel;
                else if (sender is MyControlPanel)
                    parent = (MyControlPanel)sender;
                else if (((Control)sender).Parent is SplitterPanel)
                    parent = ((Control)sender).Parent.Parent as MyControlPanel;
                else
                    parent = ((Control)sender).Parent;

                if (sender is MyLabelMenu)
                    panelMenu = (MyLabelMenu)sender;
                else if (sender is MyControlPanel)
                    panelMenu = ((MyControlPanel)sender).MenuPanel;
                else if (((Control)sender).Parent is SplitterPanel)
                    panelMenu = (((Control)sender).Parent.Parent as MyControlPanel).MenuPanel;

                // A static method of this class named Click is called with the control named
                // ObjectName in the menu panel and ClickPar, and RunMenu returns. When that
                // control is missing, the method gets the sender instead and execution continues
                // to the instance lookup below. An unknown Click name ends in the catch block.
                if (parent is MyControlPanel && panelMenu != null)
                {
                    Control cpan = panelMenu.Controls[mc.ObjectName];
                    if (cpan != null)
                    {
                        mi = typeof(EdenControlsEventMethods).GetMethod(mc.Click);
                        mi.Invoke(null, new object[] { cpan, mc.ClickPar });
                        return;
                    }
                    else
                    {
                        mi = typeof(EdenControlsEventMethods).GetMethod(mc.Click);
                        mi.Invoke(null, new object[] { sender, mc.ClickPar });
                    }
                }
                if (parent != null)
                {
                    // When no child matches arg[0], the parent itself is the target. An instance
                    // method with the Click name is called with (control, e), and a missing method
                    // is skipped without a message.
                    control = parent.Controls[arg[0]];
                    if (control == null)
                        control = parent;
                    if (control != null)
                    {
                        mi = control.GetType().GetMethod(mc.Click);
                        if (mi != null)
                            mi.Invoke(control, new object[] { control, e });
                    }

                }
            }
            catch (System.Exception e)
            {
                // Reflection wraps a handler's exception in a TargetInvocationException, so the
                // inner message is appended to show the real cause.
                string txt = e.Message;
                if (e.InnerException != null)
                {
                    txt += "\n" + e.InnerException.Message;
                }
                Messages.ShowError(txt, "Błąd click  " + mc.ObjectName + "  " + mc.Click, true);
            }
            finally
            {
                // The cursor is reset in every case, which also releases the re-entry guard.
                Cursor.Current = Cursors.Default;
            }
        }

		/// <summary>
		/// The first MenuControl whose HotKey equals the text exactly is run. With duplicate hot
		/// keys, list order decides which one runs.
		/// </summary>
		private static bool IsShortCut( object sender, string keyShortcut,List<MenuControl> lm)
		{
            foreach (MenuControl mc in lm)
            {
                if (mc.HotKey == keyShortcut)
                {
                    EdenControlsEventMethods.RunMenu(sender, mc);
                    return true;
                }
            }
			return false;
		}

		/// <summary>
		/// For a panel the search order is its MenuPanel, then MyLabelMenu controls in Panel1, then
		/// MyLabelMenu siblings in its parent. A label searches its own list, and any other control
		/// searches MyLabelMenu siblings. The first match runs with the original sender.
		/// </summary>
		public static bool RunShortCut( object sender, string keyShortcut)
		{
			if( sender is MyControlPanel )
			{
                MyControlPanel mp = (MyControlPanel)sender;
                if (mp.MenuPanel != null && IsShortCut(sender, keyShortcut, mp.MenuPanel.ListMenuControl))
                    return true;

                for (int i = 0; i < mp.Panel1.Controls.Count; i++)
				{
					if( mp.Panel1.Controls[ i ] is MyLabelMenu )
					{
                        if (IsShortCut(sender, keyShortcut, ((MyLabelMenu)mp.Panel1.Controls[i]).ListMenuControl))
							return true;
					}
				}
				for( int i = 0; i< mp.Parent.Controls.Count; i++)
				{
					if( mp.Parent.Controls[ i ] is MyLabelMenu )
					{
                        if (IsShortCut(sender, keyShortcut, ((MyLabelMenu)mp.Parent.Controls[i]).ListMenuControl))
							return true;
					}
				}
			}
            else if (sender is MyLabelMenu)
            {
                if (IsShortCut(sender, keyShortcut, ((MyLabelMenu)sender).ListMenuControl))
                    return true;
            }
            else
            {
                Control c = (Control)sender;
                for (int i = 0; i < c.Parent.Controls.Count; i++)
                {
                    if (c.Parent.Controls[i] is MyLabelMenu)
                    {
                        if (IsShortCut(sender, keyShortcut, ((MyLabelMenu)c.Parent.Controls[i]).ListMenuControl))
                            return true;
                    }
                }
            }
			return false;
		}

		public static bool Shortcut(System.Windows.Forms.Message msg, Keys keyData, object sender)
		{
			// WParam of a key message carries the virtual key code.
			int keyPressed = msg.WParam.ToInt32();
            String keyShortcut = "";
            String ctrlshft = "";

            // Alt wins when both Alt and Control are held, and Shift never adds a prefix.
            if (keyData.ToString().Contains("Alt"))
                ctrlshft = "Alt+";
            else if (keyData.ToString().Contains("Control"))
                ctrlshft = "Ctrl+";

            // Example: Ctrl with F5 gives a = 4 and "Ctrl+F5". Function keys and Esc also match
            // without a modifier.
            if (keyPressed >= (int)Keys.F1 && keyPressed <= (int)Keys.F12)
            {
                int a = keyPressed - (int)Keys.F1;
                keyShortcut = ctrlshft + "F" + (a + 1).ToString();
            }
            else if (keyPressed == (int)Keys.Escape)
            {
                keyShortcut = ctrlshft + "Esc";
            }
			else if( ctrlshft != "" )
			{
                // A letter with Control prints as "A, Control", with a comma as the second
                // character, so this branch yields "Ctrl+A". "D5, Control" and "Oemplus, Control"
                // fail the test and fall through to the branches below.
                if (keyData.ToString().Length > 1 && keyData.ToString()[1].Equals(','))
                 {
                     keyShortcut = ctrlshft + keyData.ToString()[0];
                 }
                else if (keyPressed >= (int)Keys.D0 && keyPressed <= (int)Keys.D9)
				{
					// Example: Ctrl with D5 gives "Ctrl+5".
					int a = keyPressed - (int)Keys.D0;
					keyShortcut = ctrlshft + a.ToString();
				}
				else switch( keyPressed )
				{
				case (int)Keys.Oemplus :
					keyShortcut = ctrlshft + "+";
					break;
				case (int)Keys.Oemcomma :
					keyShortcut = ctrlshft + ",";
					break;
				case (int)Keys.OemMinus :
					keyShortcut = ctrlshft + "-";
					break;
				case (int)Keys.OemPeriod :
					keyShortcut = ctrlshft + ".";
					break;
				case (int)Keys.OemQuestion :
					keyShortcut = ctrlshft + "?";
					break;
				case (int)Keys.Oemtilde :
					keyShortcut = ctrlshft + "~";
					break;
				}
			}
			// Unmatched keys leave the text empty and return false.
			if( keyShortcut != "" && RunShortCut( sender, keyShortcut ) )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the nearest MyControl ancestor of c, or c itself. The search stops with null at
		/// a Form, at a MyForm, or at a control with no parent.
		/// </summary>
		public static MyControl MyKropki( Control c)
		{
			if( c == null )
				return null;
			if( c is Form )
				return null;
			if( c is MyForm )
				return null;
			if (c is MyControl)
				return (MyControl) c;
			if( c.Parent == null )
			{
				return null;
			}
			return MyKropki( c.Parent );
		}

		public static void Edytor(object sender, string par)
		{
            // The editor is shown without blocking, so this method returns at once.
            RichTextBoxEditor reb = new RichTextBoxEditor(sender);
            reb.Show();
        }

        public static void ReadIksys(object sender, string par)
        {
            DalvofenBuilder.GetInstance.ReadIksys(sender);
        }

        public static void WriteIksys(object sender, string par)
        {
            DalvofenBuilder.GetInstance.WriteIksys(sender);
            Messages.ShowMessage("ED_primo został wygenerowany", "Komunikat");
        }

        /// <summary>
        /// Chooses the demo or the regular database by Program.Demo, opens a separate connection
        /// and passes it to DalvofenBuilder.WriteIksys. Failures are shown to the user and not
        /// thrown.
        /// </summary>
        public static void WriteIksysFirma(object sender, string par)
        {
            IDbConnection conn1 = null;
            try
            {
                if (Program.Demo)
                {
                    conn1 = DbFactory.GetConnection("Server=db.example;Port=9063;User Id=<user>;Password=<password>;Database=edend_demo;ssl=yes");
                }
                else
                {
                    conn1 = DbFactory.GetConnection("Server=db.example;Port=9063;User Id=<user>;Password=<password>;Database=edenz;ssl=yes");
                }
                
                conn1.Open();
                DalvofenBuilder.WriteIksys(sender, conn1);
                Messages.ShowMessage("ED_primo został wygenerowany", "Komunikat");
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd podczas generowania ED_primo", ex);
            }
            finally
            {
                // The connection is closed when it is still open, and it is disposed in every
                // case, including one that failed to open or was already closed.
                if (conn1 != null)
                {
                    if (conn1.State == ConnectionState.Open)
                        conn1.Close();
                    conn1.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads in 16 KB chunks until Read returns 0 and returns every byte read. An empty stream
        /// gives an empty array, and the input is left open.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Neither stream is flushed, rewound or closed here.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[16 * 1024]; // 16 KBytes chunk.
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                output.Write(buffer, 0, bytesRead);
        }

        /// <summary>
        /// Converts UTF-16 text to ASCII. Characters outside ASCII become '?' through the default
        /// replacement fallback, so "żółw" comes back as "???w".
        /// </summary>
        public static string EncodingString(string unicodeString)
        {
            Encoding ascii = Encoding.ASCII;
            Encoding unicode = Encoding.Unicode;
            
            byte[] unicodeBytes = unicode.GetBytes(unicodeString);

            byte[] asciiBytes = Encoding.Convert(unicode, ascii, unicodeBytes);

            char[] asciiChars = new char[ascii.GetCharCount(asciiBytes, 0, asciiBytes.Length)];

            ascii.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);

            return new string(asciiChars);
        }

        public static void ChgPasswd(object sender, string par)
        {
            // The user name comes from the current row's "usename" column, and the dialog is
            // modal.
            ChgPasswordFrm chgpass = new ChgPasswordFrm((sender as IEdenClickable).MyControlPanel.ControlPanelController.GetCellValue("usename").ToString());
            chgpass.ShowDialog();
        }

        public static void InvoiceDel(object sender, string par)
        {
            if ((sender as IEdenClickable).MyControlPanel == null)
                return;
            if ((sender as IEdenClickable).MyControlPanel.ControlPanelController.Count < 1)
                return;
            MyControlPanel myControlPanel = (sender as IEdenClickable).MyControlPanel;
            // par is "column|table|keycolumn", and an empty first part means "id". Example:
            // "|skany|id_doc" with id 42 and page 3 deletes from skany where id_doc = 42 and
            // page_nr=3.
            string[] p = par.Split('|');

            object o_id;
            if (String.IsNullOrEmpty(p[0]))
                o_id = myControlPanel.ControlPanelController.GetCellValue("id");
            else
                o_id = myControlPanel.ControlPanelController.GetCellValue(p[0]);
            // Only a long id goes on, so any other value type ends the method without a message.
            if (o_id is long)
            {
                long id = (long)o_id;
                // The input box is created once per form and reused afterwards.
                if (myControlPanel.MyForm.MyIB == null)
                    myControlPanel.MyForm.MyIB = new Eden.Src.Gui.Dialogs.MyInputBox(myControlPanel.MyForm);

                string pytanie = myControlPanel.MyForm.MyIB.MyIB(sender, "Currency", "Podaj numer strony do usunięcia (0 = wszystkie)", "", "");
                
                // An empty answer or "Cancel" stops here. Page 0 deletes every page of the record,
                // and a positive page adds the page_nr condition.
                if (String.IsNullOrEmpty(pytanie) || pytanie == "Cancel")
                    return;

                int nr_strony = 0;
                if (!int.TryParse(pytanie, out nr_strony))
                {
                    Messages.ShowMessage("Podano niepoprawny numer strony", "Komunikat");
                    return;
                }

                try
                {
                    using (IDbCommand cmd = DbFactory.GetCommand("delete from " + p[1] + " where " + p[2] + " = " + id.ToString()))
                    {
                        if (nr_strony > 0)
                            cmd.CommandText += " and page_nr=" + nr_strony.ToString();

                        // The number of deleted rows decides the message. Both outcomes are shown
                        // through ShowError.
                        int count = cmd.ExecuteNonQuery();

                        if (count == 0)
                            Messages.ShowError("Brak stron do usunięcia", "Komunikat", true);
                        else
                            Messages.ShowError("Usunięto stron: " + count.ToString(), "Komunikat", true);

                    }
                }
                catch (System.Exception ex)
                {
                    Messages.ShowError("Scany nie zostały usunięte\n\n" + ex.Message, "Komunikat", true);
                }


            }
            
        }
	}
}
