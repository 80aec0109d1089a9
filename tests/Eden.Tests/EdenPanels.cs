using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;

namespace Eden.Tests
{
    /// <summary>
    /// Eden's forms and panels for tests of panel-bound jobs, opened as the program opens them:
    /// the panel definitions (iksys.a1/a2/a6/a7 rows the test inserts) refreshed by the program's
    /// own WriteIksys/ReadIksys, a form by EdenControlsEventMethods.OpenForm, a tab of its menu by
    /// the menu item's OpenTab (which builds the dalvofen with DalvofenBuilder), a row chosen on
    /// the panel; scripts run on the panel's runtime (ControlPanel set, as a panel button does)
    /// and reports as the report window runs them. Dialogs get the given answers in turn; the rest are closed.
    /// </summary>
    public static class EdenPanels
    {
        /// <summary>The iksys tables' state when edprimo.dat was last written here (each table's row count and newest row version).</summary>
        private static string written;

        /// <summary>
        /// Refreshes the panel definitions from the iksys tables (edprimo.dat written and read again). The file is
        /// written anew only when those tables changed since it was last written here: writing takes seconds.
        /// </summary>
        public static void ReloadDefinitions()
        {
            var tables = (string)EdenHost.Scalar("SELECT concat_ws(';', " + string.Join(", ", new[] { "a1", "a2", "a6", "a7", "grid_color" }
                .Select(t => "(SELECT count(*) || ':' || coalesce(max(xmin::text::bigint), 0) FROM iksys." + t + ")")) + ")");
            WithAnswers(() =>
            {
                if (tables != written || !System.IO.File.Exists(DalvofenBuilder.GetEdprimoFileName()))
                {
                    EdenControlsEventMethods.WriteIksys(null, "");
                }
                EdenControlsEventMethods.ReadIksys(new object(), "");
                return true;
            });
            written = tables;
        }

        /// <summary>Opens the form par ("title|interview|mode|menu dalvofen") as a menu's OpenForm does.</summary>
        public static MyForm OpenForm(string par)
        {
            // What earlier work left queued (closes of its windows) is handled first.
            Application.DoEvents();
            WithAnswers(() => { EdenControlsEventMethods.OpenForm(null, par); return true; });
            return MyForm.OpenedForms.Last(f => f.ParForm == par && !f.IsDisposed);
        }

        /// <summary>
        /// Opens a module's shipped form as the modules form's entry moduleItem (e.g. MMMODA1) does,
        /// then the tab of its shipped menu item, and returns the panel built there.
        /// </summary>
        public static MyControlPanel OpenModuleTab(string moduleItem, string menuItem, string panelName)
        {
            ReloadDefinitions();
            var form = OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = :item", "item", moduleItem));
            return OpenTab(form, menuItem, panelName);
        }

        /// <summary>Opens the tab of the form's menu item (its click OpenTab with its par) and returns the panel built there.</summary>
        public static MyControlPanel OpenTab(MyForm form, string menuItem, string panelName)
        {
            var item = (MyMenuItem)All(form.MainMenuStrip.Items).Single(i => i.Name == menuItem);
            WithAnswers(() => { EdenControlsEventMethods.OpenTab(item, item.ClickPar); return true; });
            if (form.TabControl == null)
            {
                throw new InvalidOperationException("No tab opened by " + menuItem + ": " + string.Join(" | ", EdenHost.Dialogs));
            }
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, panelName);
        }

        /// <summary>The items of the form's menu, those of its sub-menus included.</summary>
        public static IEnumerable<MyMenuItem> MenuItems(MyForm form)
        {
            return All(form.MainMenuStrip.Items).OfType<MyMenuItem>();
        }

        /// <summary>The items of a tool strip or menu with those of their drop-downs (Mono's Items.Find does not look there).</summary>
        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : new ToolStripItem[0]));
        }

        /// <summary>Makes the row whose field holds value the panel's current row, once the grid has read it.</summary>
        public static void SelectRow(MyControlPanel panel, string field, object value)
        {
            var position = -1;
            for (var waited = DateTime.Now; position < 0 && DateTime.Now - waited < TimeSpan.FromSeconds(10); Application.DoEvents())
            {
                position = panel.ControlPanelController.Find(field, value);
            }
            if (position < 0)
            {
                throw new InvalidOperationException("No row " + field + "=" + value + " among the " + panel.ControlPanelController.Count + " of panel " + panel.Name + ": " + string.Join(" | ", EdenHost.Dialogs));
            }
            panel.ControlPanelController.Position = position;
        }

        /// <summary>
        /// Starts the shipped item (iksys.a7 object_name) found under root (a panel's tool strips, a
        /// form's menu, a report window's toolbar) as a click on it ends: the EdenControlsEventMethods
        /// handler its ClickFun names, called with the item and its ClickPar.
        /// </summary>
        public static void Click(Control root, string itemName, params string[] answers)
        {
            ClickItem((IEdenClickable)(FindItem(root, itemName) ?? throw new InvalidOperationException("No item " + itemName + " under " + root.Name)), answers);
        }

        /// <summary>As Click, on the item itself.</summary>
        public static void ClickItem(IEdenClickable clickable, params string[] answers)
        {
            var item = (object)clickable;
            WithAnswers(() =>
            {
                try
                {
                    typeof(EdenControlsEventMethods).GetMethod(clickable.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, clickable.ClickPar });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return true;
            }, answers);
        }

        /// <summary>The shipped item of that name under root: a control, or an item of a tool strip or menu.</summary>
        public static object FindItem(Control root, string name)
        {
            foreach (var control in new[] { root }.Concat(AllControls(root)))
            {
                if (control.Name == name && control is IEdenClickable)
                {
                    return control;
                }
                var found = control is ToolStrip strip ? All(strip.Items).FirstOrDefault(i => i.Name == name && i is IEdenClickable) : null;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Shows, as a click on its title does, the tab below the panel whose definition opens the panel name (a tab
        /// is built when first shown where the panel has edit fields); returns the panel on it.</summary>
        public static MyControlPanel ShowTab(MyControlPanel panel, string name)
        {
            var page = AllControls(panel).OfType<MyTabPageAdv>().First(p => p.Controls.Count > 0 && p.Controls[0].Name.Split(',').ElementAtOrDefault(1) == name);
            ((TabControl)page.Parent).SelectedTab = page;
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(page, name);
        }

        /// <summary>Edits the panel's row of the id as a user edits a cell of the column: the edit begun, the column's
        /// entry routine (1) run where enter is asked, the values set, the column's routine run; returns the read
        /// columns' values (space separated, "not edited" where the panel refuses the edit) and cancels the edit.</summary>
        public static string EditRow(MyControlPanel panel, object id, string column, bool enter, int routine, object[] values, params string[] read)
        {
            var controller = panel.ControlPanelController;
            SelectRow(panel, "id", id);
            return WithAnswers(() =>
            {
                controller.BeginEdit();
                if (!controller.IsEdit) return "not edited";
                if (enter) controller.RunAlgorCv(1, column);
                for (var i = 0; i < values.Length; i += 2)
                    controller.SetCellValue((string)values[i], values[i + 1]);
                controller.RunAlgorCv(routine, column);
                var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(controller.GetCellValue(f), System.Globalization.CultureInfo.InvariantCulture)));
                controller.CancelEdit();
                return text;
            }, "OK");
        }

        /// <summary>Edits the current row's cell as the grid does when the user leaves it: the edit begun where it is not,
        /// the value set, the column's routines 2 and 3 run (the edit left open for a save).</summary>
        public static void ChangeCell(MyControlPanel panel, string column, object value)
        {
            var controller = panel.ControlPanelController;
            WithAnswers(() =>
            {
                if (!controller.IsEdit)
                    controller.BeginEdit();
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(2, column);
                controller.RunAlgorCv(3, column);
                return true;
            }, "OK");
        }

        /// <summary>Runs routine n of a script on the panel's runtime, as a panel button (RunAlgor) does.</summary>
        public static void RunAlgor(MyControlPanel panel, string name, int number, params string[] answers)
        {
            WithAnswers(() => { panel.ControlPanelController.Algor.RunAlgor(name, number); return true; }, answers);
        }

        /// <summary>
        /// Runs a report on the panel as its report window does (MyPrinter.cmdRapGridRun): a printer
        /// in a report window laid out as RapGrid lays it out (ReportWindow), its runtime on the panel (ControlPanel, so ReadField and ":select"
        /// read the panel), the ids of the current row saved as ":PANEL.id...", MyReport(name, -1),
        /// with variables given the module's period (ItemStartPeriod), the values its A99 gives (SelectionDefaults), the variables,
        /// the page laid out, RunReport(name, 0), the last page spooled.
        /// </summary>
        public static MyPrinter RunReport(MyControlPanel panel, string name, params string[] answers)
        {
            return RunReport(panel, name, false, null, answers);
        }

        /// <summary>
        /// As RunReport, with the window's preview box taken away so that pages are only spooled: a first
        /// page is otherwise drawn into the preview when a second starts (MyPrinter.myPBox_View), a metafile
        /// recorded by libgdiplus on a hidden picture box, which leaves the Mono test host crashing at its exit.
        /// </summary>
        public static MyPrinter RunReportSpooled(MyControlPanel panel, string name, params string[] answers)
        {
            return RunReport(panel, name, true, null, answers);
        }

        /// <summary>
        /// As RunReport (or RunReportSpooled), the report that the panel's shipped RapGrid item names in its ClickPar;
        /// variables are the parameter answers, set as MyPrinter does when the parameter form is confirmed.
        /// </summary>
        public static MyPrinter RunReportItem(MyControlPanel panel, string itemName, bool spooled, params string[] answers)
        {
            return RunReportItem(panel, itemName, spooled, null, answers);
        }

        public static MyPrinter RunReportItem(MyControlPanel panel, string itemName, bool spooled, IDictionary<string, object> variables, params string[] answers)
        {
            var item = FindItem(panel, itemName) as IEdenClickable ?? throw new InvalidOperationException("No item " + itemName + " on panel " + panel.Name);
            if (item.ClickFun != "RapGrid")
            {
                throw new InvalidOperationException(itemName + " starts " + item.ClickFun + ", not RapGrid");
            }
            return RunReport(panel, item.ClickPar, spooled, variables, answers);
        }

        private static MyPrinter RunReport(MyControlPanel panel, string name, bool spooled, IDictionary<string, object> variables, string[] answers)
        {
            EdenHost.Runtime();
            var printer = ReportWindow(panel, name);
            if (spooled) typeof(MyPrinter).GetField("myPBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(printer, null);
            // cmdRapGridRun hides the page's panel while the report runs; cmdStart shows it again to
            // paint the pages, which libgdiplus cannot (their metafile is not read back), so it stays hidden.
            printer.Panel.BackColor = System.Drawing.Color.FloralWhite;
            printer.Parent.Visible = false;
            var runtime = printer.myAlgor;
            var image = printer.myImage;
            WithAnswers(() =>
            {
                panel.MyForm.RegexSaveAllIdFields(panel);
                runtime.MyPrinter = printer;
                runtime.ControlPanel = panel;
                runtime.RunAbort = false;
                printer.DodajZmienna("raportShort", name);
                printer.DodajZmienna("raportPar", "");
                runtime.MyReport(printer, name, -1, image);
                if (variables != null)
                {
                    printer.ItemStartPeriod();
                }
                printer.SelectionDefaults(name);
                if (variables != null)
                {
                    printer.DodajZmienna("WarSelekt", "");
                    foreach (var variable in variables)
                    {
                        printer.DodajZmienna(variable.Key, variable.Value);
                    }
                }
                printer.prnImage();
                image.docReport();
                runtime.RunReport(runtime.AName, 0);
                // The last page as MyPrinter.cmdStart ends it: the footer routine at the page's foot.
                if (!runtime.RunAbort && image.ListStronaR.Count > 0)
                {
                    if (runtime.NameFooter.Length > 0)
                    {
                        image.ListStronaR.Add(runtime.AName + ";EMP;" + (image.yBottom - image.yPosR - runtime.HeightFooter + 5) + ";");
                        runtime.CurrentFooter = true;
                        image.yPosR = image.yBottom - runtime.HeightFooter;
                        image.yPosR_min = 0;
                        runtime.RunFooter();
                        runtime.CurrentFooter = false;
                    }
                    image.Spooler.Add(image.nrStronyR, image.ListStronaR);
                }
                return true;
            }, answers);
            return printer;
        }

        /// <summary>
        /// The report window as EdenControlsEventMethods.RapGrid opens it: a MyControl named
        /// PANEL_REPORT on the panel's form or the form's selected tab page holding the panel,
        /// with the TBRAPORT tool strip (its items where A6 defines it), a status strip and a
        /// "SPLITTER" whose Panel1 holds the "PRINTER"; the tab page's caption saved as
        /// ":TYTUL_ZAKLADKI". A window left open by an earlier run is closed first, so each run
        /// starts with a new printer (RapGrid reopens it; cmdRapGridRun then gives it a new runtime and image).
        /// </summary>
        private static MyPrinter ReportWindow(MyControlPanel panel, string name)
        {
            Control parent = panel.Parent;
            while (parent != null && !(parent is MyForm || parent is MyTabPageAdv && parent == panel.MyForm.TabControl.SelectedTab))
            {
                parent = parent.Parent;
            }
            parent.Controls[panel.Name + "_" + name]?.Dispose();
            var window = new MyControl(null, Eden.Src.Utils.LayoutHelper.Scale(new System.Drawing.Rectangle(100, 100, 815, 470)), panel, false)
            {
                MoveControl = true, Visible = false, Parent = parent, Name = panel.Name + "_" + name, TextCaption = panel.PanelParams.Tekst,
            };
            window.MyForm.SaveView(":CBRAP", "''");
            window.ToolStripStd = new Eden.Src.Gui.Controls.ToolStrip.MyToolStrip();
            window.Controls.Add(window.ToolStripStd);
            WithAnswers(() =>
            {
                if (DalvofenBuilder.GetInstance.BuildDalvofenTest("TBRAPORT"))
                {
                    DalvofenBuilder.GetInstance.BuildDalvofen(window, "TBRAPORT", window.ToolStripStd);
                }
                DalvofenBuilder.GetInstance.BuildDalvofen(panel, "TBRAPORT|" + name, window.ToolStripStd);
                return true;
            });
            window.StatusStip = new MyStatusStrip("");
            window.Controls.Add(window.StatusStip);
            var split = new MySplitContainer { Orientation = Orientation.Horizontal, Name = "SPLITTER" };
            var printer = new MyPrinter(new ColumnParams(), split) { Name = "PRINTER", Panel = split };
            split.Panel1.Controls.Add(printer);
            window.Controls.Add(split);
            split.Panel2Collapsed = true;
            split.SplitterDistance = 470;
            printer.BringToFront();
            split.BringToFront();
            window.IsRaport = true;
            window.Visible = true;
            window.BringToFront();
            var page = DalvofenBuilder.FindTopControl(panel, typeof(MyTabPageAdv));
            if (page != null)
            {
                panel.MyForm.SaveView(":TYTUL_ZAKLADKI", page.Text);
            }
            return printer;
        }

        /// <summary>
        /// Runs the action; each dialog that opens meanwhile is recorded in EdenHost.Dialogs and
        /// given the next answer: a button of a message (its caption or "Yes", "No", "OK", ...),
        /// or for an input box its values joined by "|@|" (an empty value keeps the field's own,
        /// a combo takes the item shown or keyed so). Without an answer left it is closed (Cancel).
        /// </summary>
        public static T WithAnswers<T>(Func<T> action, params string[] answers)
        {
            var queue = new Queue<string>(answers ?? new string[0]);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        EdenHost.Dialogs.Add(form.Text + ": " + string.Join(" ", AllControls(form).Select(c => c is Label ? c.Text : c.Tag as string).Where(t => !string.IsNullOrEmpty(t))));
                        if (queue.Count == 0)
                        {
                            form.Close();
                        }
                        else if (form is MyInputBox)
                        {
                            Fill(form, queue.Dequeue());
                        }
                        else
                        {
                            var answer = queue.Dequeue();
                            var button = AllControls(form).OfType<Button>().FirstOrDefault(b => b.Name == answer + "Button" || b.Text == answer);
                            if (button == null)
                            {
                                form.Close();
                            }
                            else
                            {
                                button.PerformClick();
                            }
                        }
                    }
                };
                timer.Start();
                return action();
            }
        }

        private static void Fill(Form inputBox, string answer)
        {
            var values = answer.Split(new[] { MyInputBox.Separator }, StringSplitOptions.None);
            var boxes = AllControls(inputBox).OfType<MyTextBox>().ToList();
            for (var i = 0; i < boxes.Count && i < values.Length; i++)
            {
                if (values[i].Length == 0)
                {
                    continue;
                }
                if (boxes[i].Controls[0] is ComboBox)
                {
                    boxes[i].Value = boxes[i].ComboItems.First(item => item.Value == values[i] || item.Key == values[i]).Key;
                }
                else
                {
                    boxes[i].Controls[0].Text = values[i];
                }
            }
            inputBox.DialogResult = DialogResult.OK;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in AllControls(control))
                {
                    yield return child;
                }
            }
        }
    }
}
