/*
 * Static handlers that toolbar buttons and panels call with a sender and a string parameter.
 * FunPrzepisz and CloseSpec share one close sequence: find the panel, run the VfyLeave and
 * BeforeClose algorithms, release locks and close the hosting MyControl. FunPrzepisz also handles
 * a panel-less "Przepisz" button, which copies selection-grid values into the form view and, for
 * FR04, updates ks_notaods rows. OpenSpecTab locks the master row and reuses or builds a tabbed
 * window of child panels through the DalvofenBuilder singleton. NextDelete picks a free file name,
 * FunPrinter calls a named method on the PRINTER control by reflection, and CopyRecord hands off
 * to the panel controller.
 */
using System;
using System.Collections;
using System.IO;

using System.Windows.Forms;
using System.Data;
using System.Reflection;

using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System.Collections.Generic;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Eden.Src.Gui.Controls.ToolStrip;

using System.Drawing;
using System.Xml.Linq;
using System.Xml.XPath;



namespace Eden.Src.Gui
{
    public partial class EdenControlsEventMethods
    {        
        /// <summary>
        /// Handles the close request for a panel and also the panel-less "CloseR" and "Przepisz"
        /// tool buttons; par is not read.
        /// </summary>
        public static void FunPrzepisz(object sender, string par)
        {
            // The panel comes from IEdenClickable first; if the sender is also a MyControlPanel,
            // the sender itself wins because that check runs second.
            MyControlPanel panel = null;
            if (sender is IEdenClickable)
            {            
                panel = (sender as IEdenClickable).MyControlPanel;
            }
            if (sender is MyControlPanel)
            {
                panel = sender as MyControlPanel;
            }
            // Without a panel only the two named tool buttons do work. Any other sender falls
            // through to the error message below.
            if (panel == null)
            {
                if (sender is MyToolButton)
                {                    
                    // The sender is cast to IEdenClickable here, so a button named "CloseR" must
                    // implement it or this line throws.
                    if (((MyToolButton)sender).Name == "CloseR")
                    {
                            (sender as IEdenClickable).MyControl.CloseControl();
                        return;
                    }
                    if (((MyToolButton)sender).Name == "Przepisz")
                    {
                        // This branch takes the panel from the button's Panel property, which can
                        // be set even when MyControlPanel is null.
                        MyControlPanel panel2 = ((MyToolButton)sender).Panel;                        
                        Control controlParent = panel2.Parent;
                        // Walks up to the nearest MyForm, floating (MoveControl) MyControl, or
                        // currently selected tab page. This stop rule matches the one in
                        // OpenSpecTab, so both search the same container for named child controls.
                        while (controlParent != null)
                        {                        
                            if (controlParent is MyForm
                                || controlParent is MyControl && (controlParent as MyControl).MoveControl
                                || controlParent is MyTabPageAdv && controlParent == panel2.MyForm.TabControl.SelectedTab)
                            {                            
                                break;
                            }
                            controlParent = controlParent.Parent;
                        }

                        // The parameter window is looked up by the convention panel name +
                        // "_ParRap", and its grid by the fixed name "ParRapGrid".
                        String myControlName = panel2.Name + "_ParRap";
                        if (controlParent.Controls.ContainsKey(myControlName)
                            && controlParent.Controls[myControlName].Controls.ContainsKey("ParRapGrid"))
                        {
                            MySelectionGrid grid = (MySelectionGrid)controlParent.Controls[myControlName].Controls["ParRapGrid"];
                            if (grid != null)
                            {
                                grid.WhereCondition.Trim();

                                if (grid.ZmienneSelekcji!=null)
                                {
                                    // Each selection variable is saved into the form view under
                                    // ":" + key. Keys ending in "O", "1" or "2" and null values
                                    // are skipped. For example, "rok" is saved as ":rok", while
                                    // "data1" and "dataO" are skipped.
                                    foreach (KeyValuePair<string, object> keyValuePair in grid.ZmienneSelekcji)
                                    {
                                        if (!keyValuePair.Key.EndsWith("O") &&
                                            !keyValuePair.Key.EndsWith("1") &&
                                            !keyValuePair.Key.EndsWith("2") && keyValuePair.Value!=null)
                                        {
                                            // For FR04 the "wersja" variable is left out of the
                                            // view.
                                            if (panel2.Name=="FR04" && keyValuePair.Key=="wersja")
                                            {
                                                continue;
                                            }
                                            panel2.MyForm.SaveView(":" + keyValuePair.Key, keyValuePair.Value);                                            
                                        }
                                    }
                                }                                
                            }
                        }
                        // Only FR04 writes to the database. Other panels stop at the return after
                        // this block, so only the view values above are saved.
                        if (panel2.Name == "FR04")
                        {
                            // ReadView is given a null default: a view variable that was never
                            // saved comes back null and takes the fallback below.
                            Object data_noty = panel2.MyForm.ReadView(":data_noty", null);
                            Object iledni = panel2.MyForm.ReadView(":iledni", null);
                            Object id_sl_bank = panel2.MyForm.ReadView(":id_sl_bank", null);
                            // Unboxing casts: the cells must hold boxed Int16 values, and any
                            // other boxed type throws InvalidCastException before the update runs.
                            Int16 _rok_kal = (Int16)panel2.ControlPanelController.GetCellValue("rok_kal");
                            Int16 _mc_kal = (Int16)panel2.ControlPanelController.GetCellValue("mc_kal");
                            Object _rodz_faktur = panel2.MyForm.ReadView(":FR04.rodz_faktur", null);
                            
                            DateTime values;
                            // A missing or unparseable date falls back to the current moment. The
                            // SQL casts it with ::date, so the time part is dropped.
                            if (!DateTime.TryParse(data_noty?.ToString(), out values))
                            {
                                values = DateTime.Now;
                            }

                            Int32 iledni_val;
                            // Due-day count defaults to 14 when the view holds nothing numeric.
                            if (!Int32.TryParse(iledni?.ToString(), out iledni_val))
                            {
                                iledni_val = 14;
                            }
                            
                            Int64 id_sl_bank_val;
                            // Bank id falls back to 0. The SQL applies it only to rows whose
                            // id_sl_bank is still null.
                            if (!Int64.TryParse(id_sl_bank?.ToString(), out id_sl_bank_val))
                            {
                                id_sl_bank_val = 0;
                            }

                            // Sets the document date to d_dowodu and the payment term to that date
                            // plus iledni days (date D with 14 gives D + 14). Existing bank ids
                            // are kept. Rows are chosen by year, month and rodz_faktur.
                            var sqlstr= " update ks_notaods set d_dowodu=:d_dowodu::date, term_p=:d_dowodu::date+:iledni,  id_sl_bank = case when id_sl_bank is null then :id_sl_bank else id_sl_bank end  where rok_kal=:rok_kal::smallint and mc_kal=:mc_kal::smallint and rodz_faktur=:rodz_faktur ";
                            
                            // Each parameter name matches a ":name" placeholder in the SQL text.
                            // The ::smallint and ::date casts sit in the SQL, not on the
                            // parameters.
                            using (IDbCommand c = DbFactory.GetCommand(sqlstr))
                            {
                                c.Parameters.Add(DbFactory.GetDataParameter("d_dowodu", values));
                                c.Parameters.Add(DbFactory.GetDataParameter("iledni", iledni_val));
                                c.Parameters.Add(DbFactory.GetDataParameter("id_sl_bank", id_sl_bank_val));
                                c.Parameters.Add(DbFactory.GetDataParameter("rok_kal", _rok_kal));
                                c.Parameters.Add(DbFactory.GetDataParameter("mc_kal", _mc_kal));
                                c.Parameters.Add(DbFactory.GetDataParameter("rodz_faktur", _rodz_faktur));
                                
                                try
                                {
                                    // The panel is reloaded only after a successful update. The
                                    // message shows the raw view values, where a null prints as an
                                    // empty string, not the fallbacks actually written.
                                    c.ExecuteNonQuery();                                    
                                    panel2.ControlPanelController.ReloadData(true, true, false);
                                    Messages.ShowMessage("Przepisane rok=" + _rok_kal.ToString() + " mc=" + _mc_kal.ToString() + "  il_dni=" + Convert.ToString(iledni) + "  bank=" + Convert.ToString(id_sl_bank) + "  rodz_faktur=" + Convert.ToString(_rodz_faktur));
                                }
                                catch (Exception c1)
                                {
                                    // Errors from the update, the reload or the message are shown
                                    // and not rethrown, so the handler still returns normally.
                                    Messages.ShowError(c1.Message, "Błąd przy zapisie daty i terminu płatności w ks_notaods");
                                }
                                finally
                                {
                                    // Parameters are cleared whether or not execution succeeded,
                                    // before the command is disposed.
                                    c.Parameters.Clear();
                                }
                            }                            
                        }
                        // The Przepisz button always ends here, whether or not FR04 ran or the
                        // parameter grid was found.
                        return;
                    }
                }
                Messages.ShowError("CloseSpec nie posiada panela");
                return;
            }
            // Panels with EscPanel false cannot be closed this way; the request is ignored.
            if (!panel.EscPanel)
                return;
                        
            // For these three panels the RTF editor on the selected tab of Panel2's first control
            // is checked with CheckRTF(false, true) before any close step.
            if (panel.Name == "PRR01P" || panel.Name == "PRR02P" || panel.Name == "PRR07P")
            {
                if (panel.Panel2.Controls[0] is MyTabControlAdv)
                {
                    Control ctrl4 = DalvofenBuilder.FindBottomControl(
                        (panel.Panel2.Controls[0] as MyTabControlAdv).SelectedTab, "rtf");
                    if (ctrl4 is RichTextBoxEditorP)
                    {
                        (ctrl4 as RichTextBoxEditorP).CheckRTF(false, true);
                    }
                }
            }            

            // Status strip header and cell texts are cleared even if a later check cancels the
            // close.
            panel.MyForm.StatusStip.HeaderText.Text = "";
            panel.MyForm.StatusStip.CellValue.Text = "";

            // When focus is outside the panel or its controller is in edit, IsEditForm decides
            // whether closing must stop.
            if (!panel.ContainsFocus || panel.ControlPanelController.IsEdit)
            {
                if (IsEditForm(panel))
                    return;
            }

            Control ctrl1 = null;
            // GetFocus returns the focused window of the calling thread. Walking up from it, any
            // ancestor panel in edit mode cancels the close.
            IntPtr h = NativeMethods.GetFocus();
            if (h != IntPtr.Zero)
            {
                ctrl1 = Control.FromHandle(h);
                if (ctrl1 != null)
                {
                    while (ctrl1 != null)
                    {
                        if (ctrl1 is MyControlPanel && (ctrl1 as MyControlPanel).ControlPanelController.IsEdit)
                        {
                            return;
                        }
                        ctrl1 = ctrl1.Parent;
                    }
                }
            }

            // For grid-less panels, text boxes with VarCtrl above 100 that are still in edit are
            // reset. VfyLeave then runs once for all of them, not once per box.
            if (panel.Grid==null && panel.BindedControls != null && panel.BindedControls.Count > 0)
            {
                bool edit = false;
                foreach (KeyValuePair<string, IEdenBindable> keyValuePair in panel.BindedControls)
                {
                    if (keyValuePair.Value is MyTextBox && (keyValuePair.Value as MyTextBox).ColumnParams.VarCtrl > 100 && (keyValuePair.Value as MyTextBox).IsEdit)
                    {
                        (keyValuePair.Value as MyTextBox).IsEdit = false;
                        edit = true;
                    }
                }
                if (edit)
                {
                    panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.VfyLeave);
                }
            }
            // "result" is preset to true so the BeforeClose algorithm can veto the close by
            // setting it false; Algor.Result is read right after.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.BeforeClose);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            // The panel lock and the master panel's row lock are released before the window is
            // closed.
            panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
            panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                        
            // A floating window not in edit is removed from the form's panel list and closed, so
            // the tab-page branch below is skipped.
            if (!panel.ControlPanelController.IsEdit && panel.MyControl != null && panel.MyControl.MoveControl)
            {                
                if (panel.MyForm.ListControlPanel.Contains(panel))
                {
                    panel.MyForm.ListControlPanel.Remove(panel);
                }
                panel.MyControl.CloseControl();
            }
            else if (sender is MyToolButton 
                && (sender as MyToolButton).Panel.MyControl.Parent is MyTabPageAdv)
            {
                // On a tabbed window every tab's panel is unlocked; tabs holding a MyPictureBox
                // are skipped. The cast expects TabPages to be an ArrayList.
                foreach (TabPageAdv tab in (ArrayList)((sender as MyToolButton).Panel.MyControl.Parent.Parent as MyTabControlAdv).TabPages)
                {
                    if (tab.Controls[0] is MyPictureBox)
                        continue;
                    (tab.Controls[0] as MyControl).Panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                }
                // The outermost MyControl above the tab page is the window that gets closed.
                Control parent1 = DalvofenBuilder.FindTopControl(((MyToolButton)sender).Panel.MyControl.Parent, typeof(MyControl));
                if (parent1 != null && parent1 is MyControl)
                {
                    // If that window floats and has its own panel, its master row is unlocked too,
                    // then the whole window is closed.
                    if ((parent1 as MyControl).MoveControl && (parent1 as MyControl).Panel != null)
                    {
                        (parent1 as MyControl).Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                    }
                    if (panel.MyForm.ListControlPanel.Contains(panel))
                    {
                        panel.MyForm.ListControlPanel.Remove(panel);
                    }                    
                    (parent1 as MyControl).CloseControl();
                    return;
                }
            }
            // Reached only when no window was closed; the grid, if any, gets NarrowRows.
            panel.Grid?.NarrowRows();            
        }

        /// <summary>
        /// Same close sequence as FunPrzepisz for panel senders, without the Przepisz branch; par
        /// is not read.
        /// </summary>
        public static void CloseSpec(object sender, string par)
        {
            MyControlPanel panel = null;
            if (sender is IEdenClickable)
            {            
                panel = (sender as IEdenClickable).MyControlPanel;
            }
            if (sender is MyControlPanel)
            {
                panel = sender as MyControlPanel;
            }
            // Only a tool button named "CloseR" is handled without a panel; every other sender
            // gets the error.
            if (panel == null)
            {
                if (sender is MyToolButton)
                {
                    if (((MyToolButton)sender).Name == "CloseR")
                    {
                            (sender as IEdenClickable).MyControl.CloseControl();
                        return;
                    }
                }
                Messages.ShowError("CloseSpec nie posiada panela");
                return;
            }
            if (!panel.EscPanel)
                return;

            if (panel.Name == "PRR01P" || panel.Name == "PRR02P" || panel.Name == "PRR07P")
            {
                if (panel.Panel2.Controls[0] is MyTabControlAdv)
                {
                    Control ctrl4 = DalvofenBuilder.FindBottomControl(
                        (panel.Panel2.Controls[0] as MyTabControlAdv).SelectedTab, "rtf");
                    if (ctrl4 is RichTextBoxEditorP)
                    {
                        (ctrl4 as RichTextBoxEditorP).CheckRTF(false, true);
                    }
                }
            }            

            panel.MyForm.StatusStip.HeaderText.Text = "";
            panel.MyForm.StatusStip.CellValue.Text = "";

            if (!panel.ContainsFocus || panel.ControlPanelController.IsEdit)
            {
                if (IsEditForm(panel))
                    return;
            }

            Control ctrl1 = null;
            IntPtr h = NativeMethods.GetFocus();
            if (h != IntPtr.Zero)
            {
                ctrl1 = Control.FromHandle(h);
                if (ctrl1 != null)
                {
                    while (ctrl1 != null)
                    {
                        if (ctrl1 is MyControlPanel && (ctrl1 as MyControlPanel).ControlPanelController.IsEdit)
                        {
                            return;
                        }
                        ctrl1 = ctrl1.Parent;
                    }
                }
            }

            if (panel.Grid==null && panel.BindedControls != null && panel.BindedControls.Count > 0)
            {
                bool edit = false;
                foreach (KeyValuePair<string, IEdenBindable> keyValuePair in panel.BindedControls)
                {
                    if (keyValuePair.Value is MyTextBox && (keyValuePair.Value as MyTextBox).ColumnParams.VarCtrl > 100 && (keyValuePair.Value as MyTextBox).IsEdit)
                    {
                        (keyValuePair.Value as MyTextBox).IsEdit = false;
                        edit = true;
                    }
                }
                if (edit)
                {
                    panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.VfyLeave);
                }
            }
            // BeforeClose can cancel by clearing "result"; locks stay untouched when it does.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.BeforeClose);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
            panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
            
            // The floating-window and tab-page branches are exclusive: a floating panel not in
            // edit closes its own MyControl.
            if (!panel.ControlPanelController.IsEdit && panel.MyControl != null && panel.MyControl.MoveControl)
            {                
                if (panel.MyForm.ListControlPanel.Contains(panel))
                {
                    panel.MyForm.ListControlPanel.Remove(panel);
                }
                panel.MyControl.CloseControl();
            }
            else if (sender is MyToolButton 
                && (sender as MyToolButton).Panel.MyControl.Parent is MyTabPageAdv)
            {
                foreach (TabPageAdv tab in (ArrayList)((sender as MyToolButton).Panel.MyControl.Parent.Parent as MyTabControlAdv).TabPages)
                {
                    if (tab.Controls[0] is MyPictureBox)
                        continue;
                    (tab.Controls[0] as MyControl).Panel.ControlPanelController.ControlPanelLockController.UnLockPanel();
                }
                // Closing the top MyControl takes all its tabs with it, which is why every tab's
                // panel was unlocked first.
                Control parent1 = DalvofenBuilder.FindTopControl(((MyToolButton)sender).Panel.MyControl.Parent, typeof(MyControl));
                if (parent1 != null && parent1 is MyControl)
                {
                    if ((parent1 as MyControl).MoveControl && (parent1 as MyControl).Panel != null)
                    {
                        (parent1 as MyControl).Panel.SpecMasterPanel.ControlPanelController.ControlPanelLockController.UnlockRow();
                    }
                    if (panel.MyForm.ListControlPanel.Contains(panel))
                    {
                        panel.MyForm.ListControlPanel.Remove(panel);
                    }                                                
                    (parent1 as MyControl).CloseControl();
                    return;
                }
            }

            // Runs only when no window was closed above.
            panel.Grid?.NarrowRows();            
        }

        /// <summary>
        /// Opens the child panels of the sender's panel as tabs. par lists them as "a,b|c,d": "|"
        /// separates tabs, and in each one the first part goes to BuildDalvofen and the second
        /// names the child panel.
        /// </summary>
        public static void OpenSpecTab(object sender, string par)
        {
            MyControlPanel panel = (sender as IEdenClickable).MyControlPanel;

            // A spec needs a current master record; with zero rows the user is told and nothing
            // opens.
            if (panel.ControlPanelController.Count < 1)
            {
                Messages.ShowMessage("Nie można otworzyć specyfikacji bez rekordu główki");
                return;
            }
            // While the master panel is in edit the request is ignored silently.
            if (panel.ControlPanelController.IsEdit)
            {
                return;
            }

            // BeforeOpenTab can veto the open by setting "result" to false.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.BeforeOpenTab);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }
            
            if (IsEditForm(panel))
            {
                return;
            }

            Boolean locked = false;
            // If someone else holds the row, the tabs open read-only through locked; otherwise
            // this user takes the row lock, released later by the close handlers.
            if (panel.ControlPanelController.ControlPanelLockController.IsRowLocked())
            {
                String locker = panel.ControlPanelController.ControlPanelLockController.GetRowLocker();                
                locked = true;
                Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + locker +"\nDane zostaną otwarte w trybie tylko do odczytu", "Blokada rekordu");
            }
            else
            {
                panel.ControlPanelController.ControlPanelLockController.LockRow();
            }                        
            
            if (panel != null)
            {   
                // jeżeli istnieje panel dolaczony do specyfikacji (k.psl - odbiorca przelewow)
                // zapisujemy wszystkie indenty glownego panelu, aby mozna je bylo pobrac z dolaczonego
                panel.MyForm.RegexSaveAllIdFields(panel);
            }
            
            // Flag stays set while the window is found or built and is cleared at the end of this
            // method.
            panel.MyForm.NoValidMyControl = true;
            
            // Same container walk as in FunPrzepisz, so an existing window with the same name is
            // found in the same place.
            Control ctrl = panel.Parent;
            while (ctrl != null)
            {
                if (ctrl is MyForm || ctrl is MyControl 
                    && (ctrl as MyControl).MoveControl || ctrl is MyTabPageAdv && ctrl == panel.MyForm.TabControl.SelectedTab)
                {
                    break;
                }
                ctrl = ctrl.Parent;
            }            

            String[] childPanelTexts = par.Split('|');
            
            // The reuse key contains the whole par string, so a different tab list for the same
            // panel builds a separate window.
            String myControlName = panel.Name + "_" + par;
            // Reusing a window reloads only the selected tab of its first tab control, runs
            // AfterOpen, shows it, then locks, focuses and applies the read-only check.
            if (ctrl.Controls.ContainsKey(myControlName))
            {
                MyControl myControl = ctrl.Controls[myControlName] as MyControl;
                foreach (Control ctrl1 in myControl.Controls)
                {
                    if (ctrl1 is MyTabControlAdv)
                    {
                        MyTabControlAdv tabCtrl = ctrl1 as MyTabControlAdv;
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.ControlPanelController.ReloadData(false, true, false);
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.AfterOpen);
                        myControl.OpenControl(true);
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.CreateMasterText();
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.ControlPanelController.ControlPanelLockController.LockPanel();
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.SetGridFocus(true);
                        (tabCtrl.SelectedTab.Controls[0] as MyControl).Panel.ControlPanelController.ControlPanelLockController.CheckIfToBlock(locked);                        
                        break;
                    }
                }
            }
            else
            {
                // Default window area is 800x600 at (150,150), replaced by the sender's configured
                // bounds when they are valid.
                Rectangle r = new Rectangle(150, 150, 800, 600);
                IEdenClickable clickable = sender as IEdenClickable;
                if (clickable.ControlParams.HasValidArea())
                {
                    r = clickable.ControlParams.Bounds;
                }                                
                // Host window is kept hidden while tabs are built, so no half-built window is
                // shown.
                MyControl myControl = new MyControl(null, r, null, false);
                myControl.Visible = false;
                myControl.Parent = ctrl;
                MyTabControlAdv tabCtrl = new MyTabControlAdv();
                tabCtrl.Name = "TabControl";
                myControl.Controls.Add(tabCtrl);
                // A tab switch reloads the newly selected panel and reapplies the read-only check.
                // locked is the value captured when this window was built.
                tabCtrl.SelectedIndexChanged += delegate(Object a, EventArgs b)
                {
                    Control ctrl1 = tabCtrl.SelectedTab.Controls[0];
                    if (ctrl1 is MyControl)
                    {
                        (ctrl1 as MyControl).Panel.ControlPanelController.ReloadData(false, true, false);
                        (ctrl1 as MyControl).Panel.SetGridFocus(false);
                        (ctrl1 as MyControl).Panel.ControlPanelController.ControlPanelLockController.CheckIfToBlock(locked);
                    }
                };
                Boolean isFirstTab = true;
                
                foreach (String s in childPanelTexts)
                {
                    MyTabPageAdv tab = new MyTabPageAdv();
                    tabCtrl.TabPages.Add(tab);
                    String[] child = s.Split(',');

                    // Each tab gets its own MyControl with the master panel as parent panel. Its
                    // size is clamped to the screen minus 105 px: on 1920x1080 a 2000-wide area
                    // becomes 1815.
                    MyControl myControl2 = new MyControl(null, r, panel, true);
                    Rectangle rs = Screen.PrimaryScreen.Bounds;
                    myControl2.Bounds = new Rectangle(100, 100, Math.Min(myControl2.Bounds.Width, rs.Width-100-5), Math.Min(myControl2.Bounds.Height, rs.Height-100-5));
                    myControl2.Visible = false;
                    myControl2.Parent = tab;

                    // budowanie grida przekazujemy builderowi w taki sam sposób jak robi to zamykany panel
                    DalvofenBuilder.GetInstance.MyControl = myControl2;
                    // The builder singleton holds MyControl and ChildPanelName only during
                    // BuildDalvofen. Both must be set before the call and cleared after, or the
                    // next build would reuse them.
                    myControl2.MasterMyControl = myControl;
                    DalvofenBuilder.GetInstance.ChildPanelName = child[1];
                    DalvofenBuilder.GetInstance.BuildDalvofen(sender as IEdenControl, child[0], myControl2);
                    DalvofenBuilder.GetInstance.MyControl = null;
                    DalvofenBuilder.GetInstance.ChildPanelName = null;
                    // Tab caption comes from the built panel's PanelParams text.
                    tab.Text = myControl2.Panel.PanelParams.Tekst;
                    
                    myControl2.Panel.ControlPanelController.RunAlgorAv(AlgorBibl.AlgorList.AfterOpen);
                    (myControl2.Controls[child[1]] as MyControlPanel).CreateMasterText();
                    myControl2.Visible = true;
                    // Only the first tab gets focus and the lock check here. Other tabs reload and
                    // get the lock check when selected.
                    if (isFirstTab)
                    {
                        isFirstTab = false;
                        myControl2.Focus();
                        (myControl2.Controls[child[1]] as MyControlPanel).SetGridFocus(true);
                        (myControl2.Controls[child[1]] as MyControlPanel).ControlPanelController.ControlPanelLockController.CheckIfToBlock(locked);
                    }
                }
                // The name is set only after all tabs exist, so a later call with the same par
                // finds this window instead of building another.
                myControl.Name = myControlName;
                myControl.MoveControl = true;                
                // Pending messages are processed before the host is shown.
                Application.DoEvents();
                myControl.Visible = true;
                myControl.BringToFront();
                myControl.Focus();
                // A tab's FocusControl, when set, gets focus after the window itself.
                if (tabCtrl.SelectedTab != null && (tabCtrl.SelectedTab as MyTabPageAdv).FocusControl != null)
                {
                    (tabCtrl.SelectedTab as MyTabPageAdv).FocusControl.Focus();
                }
            }

            if (panel != null && panel.MyForm != null)
            {
                panel.MyForm.NoValidMyControl = false;
            }
        }

        /// <summary>
        /// Returns a path that does not exist. With kasowac true, each existing candidate is
        /// deleted first, and a successful delete returns that path. Otherwise a counter is
        /// inserted before the extension: "a.pdf", "a(1).pdf", "a(2).pdf".
        /// </summary>
        public static String NextDelete(String fileName, bool kasowac)
        {
            String ext = Path.GetExtension(fileName);
            int id = 0;
            while (File.Exists(fileName))
            {
                if (kasowac)
                {
                    try
                    {
                        File.Delete(fileName);
                        return fileName;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (id == 0)
                {
                    // Without an extension the counter is appended: "log" becomes "log(1)".
                    fileName = ext.Length == 0 ? fileName + "(" + (++id) + ")" : fileName.Replace(ext, "(" + (++id) + ")" + ext);
                }
                else
                {
                    // Later steps replace the previous counter: "a(1).pdf" becomes "a(2).pdf".
                    fileName = fileName.Replace("(" + id + ")" + ext, "(" + (++id) + ")" + ext);
                }
            }
            return fileName;
        }

        /// <summary>
        /// Finds the control named "PRINTER" in Panel1 of the "SPLITTER" SplitContainer, first in
        /// the sender's MyControl and otherwise on its form. par names a public method on it,
        /// called with the sender and a MyEventArgs built from par.
        /// </summary>
        public static void FunPrinter(object sender, string par)
        {   
            Control printer = null;
            IEdenClickable clickable = sender as IEdenClickable;
            if (clickable.MyControl != null)
            {
                printer = (clickable.MyControl.Controls["SPLITTER"] as SplitContainer).Panel1.Controls["PRINTER"];
            } else
            {
                printer = ((sender as IEdenControl).MyForm.Controls["SPLITTER"] as SplitContainer).Panel1.Controls["PRINTER"];
            }
            if (printer != null) 
            { 
                // A missing method or missing printer control does nothing and shows no message.
                MethodInfo methodInfo = printer.GetType().GetMethod(par);
                if (methodInfo != null)
                {
                    MyEventArgs myEventArgs = new MyEventArgs(par);
                    try
                    {
                        // The target method must accept exactly these two arguments. Invoke wraps
                        // exceptions from it, and they are shown to the user.
                        methodInfo.Invoke(printer, new object[] {sender, myEventArgs});
                    }
                    catch (Exception ex)
                    {                        
                        Messages.ShowError("Uruchomienie funkcji nie powiodło się.", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current record through the panel's controller; senders without a panel get a
        /// message instead.
        /// </summary>
        public static void CopyRecord(object sender, string par)
        {
            IEdenClickable clickable = sender as IEdenClickable;
            if (clickable.MyControlPanel == null)
            {                
                Messages.ShowMessage("Button nie powiązany z Gridem");
                return;
            }
            clickable.MyControlPanel.ControlPanelController.CopyRecord();
        }
    }
}
