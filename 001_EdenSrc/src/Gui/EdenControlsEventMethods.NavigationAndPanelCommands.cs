/*
 * Runs the actions named in control property strings. Each static handler takes the sender and a
 * parameter string, finds the MyControlPanel it concerns and calls into that panel's
 * ControlPanelController. The navigation handlers find the panel from the window that has keyboard
 * focus, not from the sender, and move its record position. RunAlgor builds or reuses an
 * IAlgorRuntime, loads it with variables and runs a numbered algorithm. Other handlers add, edit,
 * save, cancel or delete records. The Open handlers first run algorithm 29, and OpenPanel and
 * OpenSpec also run 16, as vetoes through the "result" variable; they then reopen a floating
 * MyControl found by a derived name or build a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Eden.Src.AlgorRuntime;
using System.Linq;
using Eden.Src.Gui.Controls.ToolStrip;
using System.Drawing;

namespace Eden.Src.Gui
{
    /// <summary>
    /// Represents class for interpreting some strings defined in control properties.
    /// These strings usually contains actions for panel.
    /// </summary>
    public partial class EdenControlsEventMethods
    {
        #region Metody do nawigacji

        /// <summary>
        /// Moves the focused panel to its first record. Neither sender nor par is read, so the
        /// action always applies to whichever panel holds keyboard focus.
        /// </summary>
        public static void FirstTab(object sender, string par)
        {
            // GetFocus returns IntPtr.Zero when no window of this thread has focus, and then
            // nothing happens.
            IntPtr hwnd = NativeMethods.GetFocus();
            if (hwnd != IntPtr.Zero)
            {
                Control currentControl = Control.FromHandle(hwnd);
                Control matchingParent = DalvofenBuilder.FindTopControl(currentControl, typeof(MyControlPanel));
                // The type check rejects both null and any control that is not a MyControlPanel,
                // so focus outside a panel leaves every record position as it was.
                if (matchingParent is MyControlPanel)
                {
                    (matchingParent as MyControlPanel).ControlPanelController.FirstRecord();
                }
            }
        }

        /// <summary>
        /// Uses the same focus lookup as FirstTab and advances one record with NextRecord.
        /// </summary>
        public static void NextTab(object sender, string par)
        {

            IntPtr hwnd = NativeMethods.GetFocus();
            if (hwnd != IntPtr.Zero)
            {
                Control currentControl = Control.FromHandle(hwnd);
                Control matchingParent = DalvofenBuilder.FindTopControl(currentControl, typeof(MyControlPanel));
                if (matchingParent is MyControlPanel)
                {
                    (matchingParent as MyControlPanel).ControlPanelController.NextRecord();
                }
            }
        }

        /// <summary>
        /// Uses the same focus lookup as FirstTab and steps back one record with PrevRecord.
        /// </summary>
        public static void PrevTab(object sender, string par)
        {

            IntPtr hwnd = NativeMethods.GetFocus();
            if (hwnd != IntPtr.Zero)
            {
                Control currentControl = Control.FromHandle(hwnd);
                Control matchingParent = DalvofenBuilder.FindTopControl(currentControl, typeof(MyControlPanel));
                if (matchingParent is MyControlPanel)
                {
                    (matchingParent as MyControlPanel).ControlPanelController.PrevRecord();
                }
            }
        }

        /// <summary>
        /// Uses the same focus lookup as FirstTab and jumps to the last record.
        /// </summary>
        public static void LastTab(object sender, string par)
        {
            IntPtr hwnd = NativeMethods.GetFocus();
            if (hwnd != IntPtr.Zero)
            {
                Control currentControl = Control.FromHandle(hwnd);
                Control matchingParent = DalvofenBuilder.FindTopControl(currentControl, typeof(MyControlPanel));
                if (matchingParent is MyControlPanel)
                {
                    (matchingParent as MyControlPanel).ControlPanelController.LastRecord();
                }
            }
        }

        #endregion

        #region Metody do panelu

        /// <summary>
        /// Runs an algorithm described by par, which has one to three '|'-separated segments: a
        /// number, a pair "pars[0]|number", or those two plus a third mode segment. Edit state and
        /// read-only permissions are checked first, then a runtime is chosen from the panel or the
        /// menu's form.
        /// </summary>
        public static void RunAlgor(object sender, string par)
        {
            bool runInEditMode = false;
            int algorMode = 0;
            // For example, "12" gives one segment, "X|5" gives two and "X|5|1" gives three; only
            // the three-segment form sets algorMode or runInEditMode.
            string[] pars = par.Split('|');
            if (pars.Length == 3)
            {
                // The same third segment is parsed twice. "1" gives algorMode 1 and runInEditMode
                // false, because bool.TryParse fails on it; "true" gives runInEditMode true and
                // algorMode 0.
                if (!int.TryParse(pars[2], out algorMode))
                {
                    algorMode = 0;
                }
                if (!bool.TryParse(pars[2], out runInEditMode))
                {
                    runInEditMode = false;
                }
            }

            // When edit mode is not requested and the first segment does not contain BMUVIEWER,
            // the action is dropped while IsEditPanel() returns true.
            if (!runInEditMode)
            {
                if (!pars[0].Contains("BMUVIEWER"))
                {
                    if (IsEditPanel())
                    {
                        return;
                    }
                }
            }

            // algorMode 1 is the only value that lets a read-only user through, and it also skips
            // both ControlPermission.ReadOnly checks further down.
            if (UserDataProvider.UserReadOnly && algorMode != 1)
            {
                return;
            }

            // The clickable's panel decides how the runtime is built: a null panel means the
            // sender sits outside a panel, as with a menu item.
            MyControlPanel panel = (sender as IEdenClickable).MyControlPanel;

            IAlgorRuntime runtime = null;

            if (panel == null)
            {
                Control parent = null;
                if (sender is ToolStripMenuItem)
                {
                    // For a top-level item, only one named BMMODDTV gets a runtime from its own
                    // MyForm. Other top-level items reach the Create(sender) fallback below
                    // without the edit and permission checks of the nested-item path.
                    if ((sender as ToolStripMenuItem).OwnerItem == null)
                    {
                        ToolStripMenuItem menu = (sender as ToolStripMenuItem);
                        if (menu.Name == "BMMODDTV")
                        {
                            MyMenuItem dataEdit = (sender as MyMenuItem);
                            runtime = AlgorRuntimeFactory.Create(dataEdit.MyForm, null);
                        }
                    }
                    else
                    {
                        // For a nested item, the ToolStrip that holds its parent item gives the
                        // control whose form is used.
                        parent = (sender as ToolStripMenuItem).OwnerItem.Owner;
                    }
                }

                if (parent != null)
                {
                    Form parentForm = parent.FindForm();
                    if (parentForm != null && parentForm is MyForm)
                    {

                        // Here BMUVIEWER exempts the action from the form edit check and
                        // runInEditMode is not consulted, unlike the panel path below.
                        if (!pars[0].Contains("BMUVIEWER"))
                        {
                            if (IsEditForm(parentForm))
                            {
                                return;
                            }
                        }
                        ControlPermission cp;
                        // Permissions are looked up by the form's Name, and a ReadOnly entry stops
                        // the run unless algorMode is 1.
                        if (algorMode != 1 && DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue(parentForm.Name, out cp))
                        {
                            if (cp.ReadOnly == true)
                            {
                                return;
                            }
                        }
                        runtime = AlgorRuntimeFactory.Create(parentForm, null);

                        // Each Interview entry becomes a runtime variable with every colon
                        // removed, so a key ":ID" becomes "ID".
                        foreach (var intr in (parentForm as MyForm).Interview)
                        {
                            runtime.DodajZmienna(intr.Key.Replace(":", ""), intr.Value);
                        }
                    }
                }
            }
            else
            {
                // On the panel path, only runInEditMode can skip the form edit check; BMUVIEWER
                // has no effect here.
                if (!runInEditMode)
                {
                    if (IsEditForm(panel))
                    {
                        return;
                    }
                }

                ControlPermission cp;
                if (algorMode != 1 && DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue(panel.MyForm.Name, out cp))
                {
                    if (cp.ReadOnly == true)
                    {
                        return;
                    }
                }
                // The panel's own controller runtime is reused, so the tool-strip and interview
                // variables below are added to that same runtime.
                runtime = panel.ControlPanelController.Algor;

                if (panel.ToolStrips != null)
                {
                    // Each tool-strip combo box contributes its SelectedValue and each tool-strip
                    // text box its Text, keyed by the item's Name, so the algorithm sees the
                    // current strip inputs.
                    foreach (MyToolStrip msr in panel.ToolStrips)
                    {
                        foreach (ToolStripItem msi in msr.Items)
                        {
                            if (msi is ToolStripComboBox)
                            {
                                panel.ControlPanelController.Algor.DodajZmienna(msi.Name, (msi as ToolStripComboBox).ComboBox.SelectedValue);
                            }
                            if (msi is ToolStripTextBox)
                            {
                                panel.ControlPanelController.Algor.DodajZmienna(msi.Name, msi.Text);
                            }
                        }
                    }
                }

                foreach (var intr in panel.MyForm.Interview)
                {
                    panel.ControlPanelController.Algor.DodajZmienna(intr.Key.Replace(":", ""), intr.Value);
                }
            }
            
            // Falls back to a runtime built from the sender when neither path produced one, for
            // example a top-level menu item with another name.
            if(runtime == null)
            {
                runtime = AlgorRuntimeFactory.Create(sender);
            }

            int nr;
            // Dispatches on segment count. "12" runs RunAlgor(12), and "X|5" runs RunAlgor("X",
            // 5). Four or more segments, or a number that fails to parse, run nothing. The panel
            // is refreshed only after a run.
            switch (pars.Length)
            {
                case 2:
                    if (int.TryParse(pars[1], out nr))
                    {
                        runtime.RunAlgor(pars[0], nr);
                        RefreshPanel(panel);
                    }
                    break;
                case 1:
                    if (int.TryParse(pars[0], out nr))
                    {
                        runtime.RunAlgor(nr);
                        RefreshPanel(panel);
                    }
                    break;
                case 3:
                    // With three segments, an empty middle means the first segment is the number:
                    // "12||true" runs RunAlgor(12). Otherwise "X|5|1" runs RunAlgor("X", 5).
                    if (string.IsNullOrEmpty(pars[1]))
                    {
                        if (int.TryParse(pars[0], out nr))
                        {
                            runtime.RunAlgor(nr);
                            RefreshPanel(panel);
                        }
                    }
                    else if (int.TryParse(pars[1], out nr))
                    {
                        runtime.RunAlgor(pars[0], nr);
                        RefreshPanel(panel); break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Redraws the MyPictureBox controls that have RefreshAlgor set, checking Panel2 first and
        /// then Panel1. Only direct children of the two split panels are visited. A null panel, as
        /// after a menu-launched run, does nothing.
        /// </summary>
        public static void RefreshPanel(MyControlPanel panel)
        {
            if (panel != null)
            {
                foreach (Control child in panel.Panel2.Controls)
                {
                    if (child is MyPictureBox && (child as MyPictureBox).RefreshAlgor)
                    {
                        (child as MyPictureBox).Refresh();
                    }
                }

                foreach (Control child in panel.Panel1.Controls)
                {
                    if (child is MyPictureBox && (child as MyPictureBox).RefreshAlgor)
                    {
                        (child as MyPictureBox).Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the panel's AddNew; par is not used.
        /// </summary>
        public static void AddNew(object sender, string par)
        {
            (sender as IEdenClickable).MyControlPanel.AddNew();
        }

        /// <summary>
        /// Starts editing the current record through the controller's BeginEdit.
        /// </summary>
        public static void Update(object sender, string par)
        {
            (sender as IEdenClickable).MyControlPanel.ControlPanelController.BeginEdit();
        }

        public static void Save(object sender, string par)
        {
            var panel = (sender as IEdenClickable).MyControlPanel;
            // With the focus in the grid the save is the grid's own, as by its keys: the current cell's rules run first.
            panel.ControlPanelController.Save(panel.Grid != null && panel.Grid.ContainsFocus ? panel.Grid : sender);
        }

        /// <summary>
        /// Discards the current edit through CancelEdit.
        /// </summary>
        public static void Cancel(object sender, string par)
        {
            (sender as IEdenClickable).MyControlPanel.ControlPanelController.CancelEdit();
        }

        /// <summary>
        /// Deletes only while the lock controller's Blokada flag is false; otherwise the request is
        /// silently ignored.
        /// </summary>
        public static void Delete(object sender, string par)
        {
            MyControlPanel panel = (sender as IEdenClickable).MyControlPanel;
            if (!panel.ControlPanelController.ControlPanelLockController.Blokada)
            {
                panel.ControlPanelController.Delete();
            }
        }
        #endregion

        #region Metody do tworzenia nowych Controls

        /// <summary>
        /// Finds the panel from the sender, either through IEdenClickable or because the sender is
        /// the panel itself; the second check wins when both match. It returns when there is no
        /// panel or when IsEditForm reports the form as editing.
        /// </summary>
        public static void RunFunction(object sender, string par)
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
            if (panel == null)
            {
                return;
            }

            if (IsEditForm(panel))
            {
                return;
            }

            panel.SetGridFocus(false);
            string[] pars = par.Split('|');
            if (pars.Length > 0)
            {
                string funName = pars[0];
                // Splits par into a function name and its remaining segments: "A|x|y" gives
                // funName "A" and funPars {"x","y"}, while "A" gives an empty array.
                object[] funPars = new object[pars.Length - 1];
                if (pars.Length > 1)
                {
                    for (int i = 1; i < pars.Length; i++)
                    {
                        funPars[i - 1] = pars[i];
                    }
                }

            }
        }

        /// <summary>
        /// Metoda otwiera okno z parametrami raportu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="par"></param>
        public static void OpenSel(object sender, string par)
        {
            // Finds the panel the same way as RunFunction.
            MyControlPanel panel = null;

            if (sender is IEdenClickable)
            {
                panel = (sender as IEdenClickable).MyControlPanel;
            }
            if (sender is MyControlPanel)
            {
                panel = sender as MyControlPanel;
            }
            if (panel == null)
            {
                return;
            }
            // "result" is preset to true before algorithm 29 runs, and the open continues only if
            // Result is still true afterwards.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(29);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            if (panel.ControlPanelController.IsEdit)
            {
                return;
            }
            if (IsEditForm(panel))
            {
                return;
            }

            panel.SetGridFocus(false);
            // "result" is set back to true before the selection algorithm chosen below runs.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            // par reads as "algorithm|x|y|width", and the geometry is read only when there are at
            // least four segments. "60|10|20|600" places the grid at (10,20) with width 600, while
            // "60|10" keeps 100, 100 and 785. Each number that fails to parse falls back to its
            // own default.
            string[] pars = par.Split('|');
            int x = 100;
            int y = 100;
            int width = 785;
            if (pars.Length >= 4)
            {
                if (!int.TryParse(pars[1].ToString(), out x))
                {
                    x = 100;
                }
                if (!int.TryParse(pars[2].ToString(), out y))
                {
                    y = 100;
                }
                if (!int.TryParse(pars[3].ToString(), out width))
                {
                    width = 785;
                }
            }

            //Szukamy nadrzędnego kontrolera ogólnego lub grupy kartotek, wskazuje on miejsce w kontrolkach aplikacji na którym zostanie umieszczony panel z parametrami
            Control p = panel.Parent;
            // Walks up to the first form, movable MyControl or currently selected tab page, which
            // becomes the host of the parameter panel.
            while (p != null)
            {
                if (p is MyForm
                    || p is MyControl && (p as MyControl).MoveControl
                    || p is MyTabPageAdv && p == panel.MyForm.TabControl.SelectedTab)
                {
                    break;
                }
                p = p.Parent;
            }

            // NoValidMyControl stays true while the panel is reopened or built and is reset at the
            // end.
            panel.MyForm.NoValidMyControl = true;

            // The host looks for a child named "<panel>_ParRap"; when it exists, a second call
            // reopens it instead of building another.
            string NamePanel = panel.Name + "_ParRap";
            if (p.Controls.ContainsKey(NamePanel))
            {
                (p.Controls[NamePanel] as MyControl).OpenControl(true);
            }
            else
            {
                int NrAlgor = 0;
                if (!int.TryParse(pars[0], out NrAlgor))
                {
                    NrAlgor = 99;
                }
                // Keeps the algorithm number within 50 to 99: "60" stays 60, while "40", "120" or
                // text that is not a number become 99.
                if (NrAlgor < 50 || NrAlgor > 99)
                {
                    NrAlgor = 99;
                }
                panel.ControlPanelController.RunAlgorAv(NrAlgor);
                // Nothing is shown unless the algorithm filled LinieSelekcji.
                if (panel.ControlPanelController.Algor.LinieSelekcji != null)
                {
                    // The height allows 24 pixels per selection line plus 90, so 5 lines give 210.
                    Rectangle rec = new Rectangle(x, y, width, 24 * panel.ControlPanelController.Algor.LinieSelekcji.Count + 80 + 10);
                    MyControl myControl = new MyControl(null, rec, panel);
                    myControl.MoveControl = true;
                    myControl.Parent = p;
                    myControl.Name = NamePanel;
                    List<ToolStrip> list = new List<ToolStrip>();
                    list.Add(new MyToolStrip());
                    myControl.Controls.Add(list[0]);

                    // The close button sits at the right end of the strip and the apply button at
                    // the left; both carry the originating panel in Panel.
                    MyToolButton butClose = new MyToolButton(new ControlParams() { Image = "close", Click = "CloseSpec" }, list[0] as IEdenControl);
                    butClose.Alignment = ToolStripItemAlignment.Right;
                    butClose.Panel = panel;
                    butClose.Image = SystemIcons.Error.ToBitmap();
                    butClose.Name = "CloseR";
                    list[0].Items.Add(butClose);


                    MyToolButton butPrzepisz = new MyToolButton(new ControlParams { Click = "FunPrzepisz" }, list[0] as IEdenControl);
                    butPrzepisz.Alignment = ToolStripItemAlignment.Left;
                    butPrzepisz.Panel = panel;
                    butPrzepisz.Image = DalvofenPar.GetImage("apply");
                    butPrzepisz.Name = "Przepisz";
                    butPrzepisz.Text = "Przepisz";
                    list[0].Items.Add(butPrzepisz);

                    // The grid's columns come from the selection lines that the algorithm just
                    // produced.
                    MySelectionGrid grid = new MySelectionGrid(new ControlParams(), (IEdenControl)myControl.Parent);
                    grid.Name = "ParRapGrid";
                    myControl.Controls.Add(grid);
                    grid.BringToFront();
                    grid.SetColumnParams(panel.ControlPanelController.Algor.LinieSelekcji);
                    grid.Visible = true;
                    grid.BringToFront();
                    grid.Refresh();
                    myControl.TextCaption = "Parametry raportu";
                    myControl.Visible = true;
                    myControl.BringToFront();
                    myControl.Focus();
                }
            }
            panel.MyForm.NoValidMyControl = false;
        }


        /// <summary>
        /// Opens, or reopens, a floating panel named by par over the sender's panel, gated by
        /// algorithms 29 and 16.
        /// </summary>
        public static void OpenPanel(object sender, string par)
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
            if (panel == null)
            {
                return;
            }

            // The gate is the same as in OpenSel, followed by the IsEdit check. Algorithm 16 then
            // runs with SpecPanelName set to par and can veto again through Result.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(29);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            if (panel.ControlPanelController.IsEdit)
            {
                return;
            }

            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.Algor.DodajZmienna("SpecPanelName", par);
            panel.ControlPanelController.RunAlgorAv(16);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }
            panel.MyForm.RegexSaveAllIdFields(panel);

            string tName = par;

            Control parent = panel.Parent;
            // Unlike OpenSel and OpenSpec, this walk also stops at a CustomPanel.
            while (parent != null)
            {
                if (parent is MyForm
                    || parent is MyControl && (parent as MyControl).MoveControl
                    || parent is MyTabPageAdv && parent == panel.MyForm.TabControl.SelectedTab
                    || parent is CustomPanel)
                {
                    break;
                }
                parent = parent.Parent;
            }
            panel.MyForm.NoValidMyControl = true;


            panel.DroppedKropki = true;
            string TextCaption = tName;

            string ColumnName = tName;
            // The name joins the panel name and par: panel "ZAM" with par "POZ" gives "ZAM_POZ". A
            // control with that name is reloaded, rerun with algorithm 1, reopened and its master
            // text rebuilt; if its Panel is null, nothing happens to it.
            string NamePanel = panel.Name + "_" + ColumnName;

            if (parent.Controls.ContainsKey(NamePanel))
            {
                if ((parent.Controls[NamePanel] as MyControl).Panel != null)
                {
                    (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.ReloadData(true, true);
                    (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.RunAlgorAv(1);
                    (parent.Controls[NamePanel] as MyControl).OpenControl(true);
                    (parent.Controls[NamePanel] as MyControl).Panel.CreateMasterText();
                }
            }
            else
            {
                bool isSet = false;
                // The default bounds of 50, 40, 920 by 550 are replaced by the clicked control's
                // bounds when its params have a valid area, and isSet records that this happened.
                Rectangle rectangle = new Rectangle(50, 40, 920, 550);
                IEdenClickable click = sender as IEdenClickable;
                if (click != null && click.ControlParams.HasValidArea())
                {
                    isSet = true;
                    rectangle = click.ControlParams.Bounds;
                }
                // The control stays hidden while it is built and sized, and is shown only at the
                // end.
                MyControl myControl = new MyControl(ColumnName, rectangle, panel);
                myControl.Visible = false;
                myControl.MoveControl = true;
                myControl.WstawKropki = false;
                myControl.Parent = parent;

                // BuildDalvofen reads MyControl and ChildPanelName from the shared builder, so they
                // must be set before it runs and cleared after it.
                DalvofenBuilder.GetInstance.MyControl = myControl;
                DalvofenBuilder.GetInstance.ChildPanelName = TextCaption;
                DalvofenBuilder.GetInstance.BuildDalvofen(null, TextCaption, myControl);

                // The built panel's own bounds are used only when the clicked control gave none,
                // and the result is then fitted to the screen.
                if (myControl.Panel != null)
                {
                    if (!isSet && myControl.Panel.PanelParams.HasValidArea())
                    {
                        myControl.Bounds = myControl.Panel.PanelParams.Bounds;
                    }

                    myControl.Bounds = myControl.Bounds.FitToScreen();

                    // Both builder fields are cleared only here, inside the branch for a non-null
                    // panel.
                    DalvofenBuilder.GetInstance.MyControl = null;
                    DalvofenBuilder.GetInstance.ChildPanelName = null;

                    // Algorithm 1 runs on the new child, which is then linked back to its
                    // MyControl and marked as an open panel.
                    myControl.Panel.ControlPanelController.RunAlgorAv(1);
                    myControl.Panel.MyControl = myControl;
                    myControl.Name = NamePanel;
                    myControl.TextCaption = myControl.Panel.PanelParams.Tekst;
                    myControl.Panel.IsOpenPanel = true;
                }
                myControl.Visible = true;
                myControl.BringToFront();
                myControl.Focus();
            }

            panel.MyForm.NoValidMyControl = false;

        }

        /// <summary>
        /// Otwiera specyfikację na podstawie parametrów w postaci: panel źródłowy specyfikacji|panel główny.
        /// Jeżeli specyfikacja jest już otwarta, odświeża jej dane i ją pokazuje.
        /// </summary>
        /// <param name="sender">Nadawca</param>
        /// <param name="par">Parametry</param>
        public static void OpenSpec(object sender, string par)
        {
            // Finds the panel the same way as RunFunction.
            MyControlPanel panel = null;
            if (sender is IEdenClickable)
            {
                panel = (sender as IEdenClickable).MyControlPanel;
            }
            if (sender is MyControlPanel)
            {
                panel = sender as MyControlPanel;
            }
            if (panel == null)
            {
                return;
            }
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            panel.ControlPanelController.RunAlgorAv(29);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            if (panel.ControlPanelController.IsEdit)
            {
                return;
            }
            if (IsEditForm(panel))
            {
                return;
            }

            // For the panel named HR05V2, an existing child panel that is in edit mode stops the
            // open.
            if (panel.Name == "HR05V2" && panel.MyControlChild != null)
            {
                if (panel.MyControlChild.Panel.ControlPanelController.IsEdit)
                {
                    return;
                }
            }

            panel.SetGridFocus(false);
            // The spec needs a current header record, so with none the user is told and nothing
            // opens.
            if (panel.ControlPanelController.Count < 1)
            {
                Messages.ShowMessage("Nie można otworzyć specyfikacji bez rekordu główki", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return;
            }

            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            // par must contain a '|': the text before the first one is the spec source panel name,
            // so "SPEC|SPECP" gives "SPEC".
            panel.ControlPanelController.Algor.DodajZmienna("SpecPanelName", par.Substring(0, par.IndexOf('|')));
            panel.ControlPanelController.RunAlgorAv(16);
            if (!panel.ControlPanelController.Algor.Result)
            {
                return;
            }

            bool isRowLocked = false;
            // When the row is already locked, the lock holder is shown and the spec opens with
            // isRowLocked true, which is passed to CheckIfToBlock. Otherwise this panel takes the
            // row lock.
            if (panel.ControlPanelController.ControlPanelLockController.IsRowLocked())
            {
                string user = panel.ControlPanelController.ControlPanelLockController.GetRowLocker();
                isRowLocked = true;
                Messages.ShowMessage("Bieżący rekord jest zablokowany do edycji przez użytkownika " + user +
                    "\nDane zostaną otwarte w trybie tylko do odczytu", "Blokada rekordu", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
            else
            {
                panel.ControlPanelController.ControlPanelLockController.LockRow();
            }

            if (panel != null)
            {
                panel.MyForm.RegexSaveAllIdFields(panel);
            }
            NotifyController notCo = panel.ControlPanelController.ControlPanelNotifyController;
            NotifyController notCoMaster = null;
            // The master panel's notifications are processed only when that panel is not editing;
            // the panel's own notifications are always processed.
            if (panel.SpecMasterPanel != null && !panel.SpecMasterPanel.ControlPanelController.IsEdit)
            {
                notCoMaster = panel.SpecMasterPanel.ControlPanelController.ControlPanelNotifyController;
                notCoMaster.ProcessNotification();
            }
            notCo.ProcessNotification();
            
            // Count is checked again after the notifications are processed, and with no record
            // left nothing opens.
            if (panel.ControlPanelController.Count < 1)
            {
                return;
            }
            
            string[] pars = par.Split('|');

            Control parent = panel.Parent;
            while (parent != null)
            {
                if (parent is MyForm
                    || parent is MyControl && (parent as MyControl).MoveControl
                    || parent is MyTabPageAdv && parent == panel.MyForm.TabControl.SelectedTab)
                {
                    break;
                }
                parent = parent.Parent;
            }
            panel.MyForm.NoValidMyControl = true;

            // The first segment names the spec; the panel name joined to it by "_" identifies its
            // floating control, for example "ZAM_SPEC".
            string ColumnName = pars[0];
            string NamePanel = panel.Name + "_" + ColumnName;

            if (parent.Controls.ContainsKey(NamePanel))
            {
                // Load or not data to panel
                if ((parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.Count == 0)
                {
                    (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.ReloadData(true, true);
                }
                else
                {
                    (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.ReloadData(false, true);
                }

                (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.RunAlgorAv(1);
                // The spec's own child panel, when present, also gets algorithm 1.
                if ((parent.Controls[NamePanel] as MyControl).Panel.MyControlChild != null &&
                    (parent.Controls[NamePanel] as MyControl).Panel.MyControlChild.Panel != null)
                {
                    (parent.Controls[NamePanel] as MyControl).Panel.MyControlChild.Panel.ControlPanelController.RunAlgorAv(1);
                }
                (parent.Controls[NamePanel] as MyControl).OpenControl(true);
                (parent.Controls[NamePanel] as MyControl).Panel.CreateMasterText();
                (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.ControlPanelLockController.LockPanel();
                (parent.Controls[NamePanel] as MyControl).Panel.SetGridFocus(true);
                (parent.Controls[NamePanel] as MyControl).Panel.ControlPanelController.ControlPanelLockController.CheckIfToBlock(isRowLocked);
                // Focus is restored from the last child of the PictureBox when it is a MyTextBox,
                // or else from the last child of Panel1 when it is a TextBox. These are the focus
                // boxes the create branch appends, and each is registered as FocusControl of the
                // grid's FocusPage, that grid belonging to the panel's parent MyControl's
                // GrandPanel.
                if ((parent.Controls[NamePanel] as MyControl).Panel.PictureBox != null)
                {
                    MyPictureBox p = (parent.Controls[NamePanel] as MyControl).Panel.PictureBox;
                    if (p.Controls.Count > 0 && p.Controls[p.Controls.Count - 1] is MyTextBox)
                    {
                        MyTextBox tb = p.Controls[p.Controls.Count - 1] as MyTextBox;
                        (parent.Controls[NamePanel] as MyControl).Panel.FocusActive = true;
                        (((parent.Controls[NamePanel] as MyControl).Panel.Parent as MyControl).GrandPanel as MyControlPanel).Grid.FocusPage.FocusControl = tb;
                        tb.Focus();
                    }
                }
                else
                {
                    if ((parent.Controls[NamePanel] as MyControl).Panel.Grid != null)
                    {
                        SplitterPanel p = (parent.Controls[NamePanel] as MyControl).Panel.Panel1;
                        if (p.Controls[p.Controls.Count - 1] is TextBox)
                        {
                            TextBox tb = p.Controls[p.Controls.Count - 1] as TextBox;
                            (parent.Controls[NamePanel] as MyControl).Panel.FocusActive = true;
                            (((parent.Controls[NamePanel] as MyControl).Panel.Parent as MyControl).GrandPanel as MyControlPanel).Grid.FocusPage.FocusControl = (tb);
                        }
                    }
                }
                (parent.Controls[NamePanel] as MyControl).Panel.SetGridFocus(true);
            }
            else
            {
                bool isSet = false;
                // The default rectangle is scaled by LayoutHelper, and the clicked control's
                // bounds replace it when valid, as in OpenPanel.
                Rectangle rectangle = LayoutHelper.Scale(new Rectangle(100, 100, 800, 500));
                IEdenClickable click = sender as IEdenClickable;
                if (click != null && click.ControlParams.HasValidArea())
                {
                    isSet = true;
                    rectangle = click.ControlParams.Bounds;
                }
                MyControl myControl = new MyControl(null, rectangle, panel);
                myControl.MoveControl = true;
                myControl.Visible = false;
                myControl.Parent = parent;

                DalvofenBuilder.GetInstance.MyControl = myControl;
              
                // pars[1] names the child panel that BuildDalvofen places in myControl and that is
                // fetched below by that name.
                DalvofenBuilder.GetInstance.ChildPanelName = pars[1];
                DalvofenBuilder.GetInstance.BuildDalvofen(sender as IEdenControl, pars[0], myControl);

                // EscPanel stays false on the outer panel and on the spec panel while they are
                // built and shown; both are set back to true at the end.
                myControl.Panel.EscPanel = false;

                if (!isSet && myControl.Panel.PanelParams.HasValidArea())
                {
                    myControl.Bounds = myControl.Panel.PanelParams.Bounds;
                }

                myControl.Bounds = myControl.Bounds.FitToScreen();

                DalvofenBuilder.GetInstance.MyControl = null;
                DalvofenBuilder.GetInstance.ChildPanelName = null;

                myControl.Panel.ControlPanelController.RunAlgorAv(1);
                myControl.Name = NamePanel;
                myControl.TextCaption = myControl.Panel.PanelParams.Tekst;
                (myControl.Controls[pars[1]] as MyControlPanel).EscPanel = false;
                (myControl.Controls[pars[1]] as MyControlPanel).CreateMasterText();
                (myControl.Controls[pars[1]] as MyControlPanel).SetGridFocus(true);
                (myControl.Controls[pars[1]] as MyControlPanel).ControlPanelController.ControlPanelLockController.CheckIfToBlock(isRowLocked);

                // A picture-box spec gets a MyTextBox built from ColumnParams at Y 1500, X 1,
                // which becomes its focus control; the reopen branch later finds it as the
                // PictureBox's last child.
                if ((myControl.Controls[pars[1]] as MyControlPanel).PictureBox != null)
                {
                    var par2 = new ColumnParams
                    {
                        ClassName = "TextBox",
                        MappingName = "aaa",
                        Class = 1,
                        Other = "",
                        Y = 1500,
                        X = 1,
                    };
                    MyTextBox tb = new MyTextBox(par2, (myControl.Controls[pars[1]] as MyControlPanel).PictureBox);
                    (myControl.Controls[pars[1]] as MyControlPanel).PictureBox.Controls.Add(tb);
                    (myControl.Controls[pars[1]] as MyControlPanel).FocusActive = true;
                    (((myControl.Controls[pars[1]] as MyControlPanel).Parent as MyControl).GrandPanel as MyControlPanel).Grid.FocusPage.FocusControl = tb;
                    tb.Focus();
                }
                else
                {
                    // parent.Controls[NamePanel] already resolves to myControl here, because it
                    // has that name and parent. A grid spec gets a plain TextBox in Panel1 as its
                    // focus control, which the reopen branch finds again.
                    if ((parent.Controls[NamePanel] as MyControl).Panel.Grid != null)
                    {
                        var par3 = new ColumnParams
                        {
                            ClassName = "TextBox",
                            MappingName = "aaa",
                            Class = 1,
                            Other = "",
                            Y = 1500,
                            X = 1,
                        };
                        TextBox tb = new TextBox();
                        (myControl.Controls[pars[1]] as MyControlPanel).Panel1.Controls.Add(tb);
                        (myControl.Controls[pars[1]] as MyControlPanel).FocusActive = true;
                        (((myControl.Controls[pars[1]] as MyControlPanel).Parent as MyControl).GrandPanel as MyControlPanel).Grid.FocusPage.FocusControl = tb;
                    }
                }

                // DoEvents processes pending window messages before the control is shown, focused
                // and given grid focus.
                System.Windows.Forms.Application.DoEvents();
                myControl.Visible = true;
                myControl.BringToFront();
                myControl.Focus();
                (myControl.Controls[pars[1]] as MyControlPanel).SetGridFocus(true);
                myControl.Panel.EscPanel = true;
                (myControl.Controls[pars[1]] as MyControlPanel).EscPanel = true;



            }
            // Resets NoValidMyControl, which was set before the reopen or build.
            panel.MyForm.NoValidMyControl = false;

        }
        #endregion

    }

}
