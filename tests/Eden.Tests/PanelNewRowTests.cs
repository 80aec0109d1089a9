using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;
using Xunit.Abstractions;

namespace Eden.Tests
{
    /// <summary>
    /// A record added on a shipped panel: its new row gets its id (the column's def_fun NextVal) and, on a panel
    /// below a master, the master's key (Master), so that it is stored (296_panel_new_row_ids_master_keys.sql).
    /// </summary>
    [Collection("Eden")]
    public class PanelNewRowTests
    {
        private readonly ITestOutputHelper output;

        public PanelNewRowTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                EdenPanels.Click(panel, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>
        /// An employee added on HR01 as a user adds him: Dodaj, the surname, first name and PESEL typed in their
        /// cells, Zapisz (routine 9's warning of the empty birth date answered); he is stored and routine 10 gives
        /// him the next personnel number.
        /// </summary>
        [Fact]
        public void Hr01StoresANewEmployeeAndNumbersHim()
        {
            EdenHost.LogInNewUser("edenhr01add", "Jan Kadrowy", "Kad#2026Hr01", "Firma Kadrowa", "Krosno", "DEM", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR01", "HR01");
            var controller = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, Dialogs);
                EdenPanels.ChangeCell(panel, "nazwisko", "Kowalski");
                EdenPanels.ChangeCell(panel, "imie", "Jan");
                EdenPanels.ChangeCell(panel, "pesel", "73021498761");
                Click(panel, "TBSTDSAVE", "OK", "OK");
                Assert.False(controller.IsEdit, Dialogs);
                Assert.DoesNotContain("nie może zostać zapisany", Dialogs);
                var number = EdenHost.Scalar("SELECT nr_prac FROM ka_perso WHERE pesel = '73021498761' AND nazwisko = 'Kowalski' AND imie = 'Jan'");
                Assert.False(string.IsNullOrEmpty(number as string), Dialogs);
                Assert.Equal(Convert.ToInt64(controller.GetCellValue("id")), EdenHost.Scalar("SELECT id FROM ka_perso WHERE pesel = '73021498761'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_perso WHERE pesel = '73021498761'");
            }
        }

        /// <summary>
        /// Every shipped panel allowing adding, opened as the program opens it: each module form from the modules
        /// form, each tab of its menu, the panels built there (their tabs shown), and each detail its master's
        /// OpenSpec item opens, below a master row the test inserts; on each its Dodaj (the panel's AddNew item,
        /// else its add command) is clicked, the new row's id and master's key (its _where's col = :MASTER.x) read,
        /// then Zapisz. Names each panel whose new row lacks them, and each whose own routines then meet an empty flag.
        /// </summary>
        [Fact]
        public void EveryPanelAllowingAddingGivesItsNewRowItsIdAndItsMastersKey()
        {
            var started = DateTime.Now;
            EdenHost.LogInNewUser("edennewrow", "Anna Dodająca", "Dod#2026Row", "Firma Dodająca", "Krosno", "DEM", 1);
            EdenPanels.ReloadDefinitions();
            var run = new Crawl();
            try
            {
                var modules = new List<string>();
                using (var reader = EdenHost.Command("SELECT t.click_par FROM iksys.a6 e JOIN iksys.a7 t ON t.object_name = e.object_name " +
                    "WHERE e.dalvofen = 'MMMODULY' AND t.click = 'OpenForm' ORDER BY e.lpfor").ExecuteReader())
                {
                    while (reader.Read())
                    {
                        modules.Add(reader.GetString(0));
                    }
                }
                foreach (var module in modules)
                {
                    var form = EdenPanels.OpenForm(module);
                    try
                    {
                        foreach (var item in EdenPanels.MenuItems(form).Where(i => i.ClickFun == "OpenTab").ToList())
                        {
                            var before = form.TabControl == null ? new List<MyControlPanel>() : Panels(form.TabControl).ToList();
                            EdenHost.Dialogs.Clear();
                            EdenPanels.WithAnswers(() => { EdenControlsEventMethods.OpenTab(item, item.ClickPar); Application.DoEvents(); return true; });
                            if (EdenHost.Dialogs.Count > 0) output.WriteLine(item.Name + ": " + Dialogs);
                            if (form.TabControl == null) continue;
                            foreach (var panel in Panels(form.TabControl.SelectedTab).Except(before).Where(p => !p.IsSpec).ToList())
                            {
                                run.Visit(panel);
                            }
                        }
                    }
                    finally
                    {
                        form.Dispose();
                        Application.DoEvents();
                    }
                }
            }
            finally
            {
                run.DeleteRows();
            }

            var all = new List<string>();
            using (var reader = EdenHost.Command("SELECT object_name FROM iksys.a1 WHERE enable_insert ORDER BY 1").ExecuteReader())
            {
                while (reader.Read())
                {
                    all.Add(reader.GetString(0));
                }
            }
            output.WriteLine(run.Added.Count + " of " + all.Count + " panels allowing adding added a row (" + run.Stored + " stored) in " + (DateTime.Now - started).TotalSeconds.ToString("0") + " s");
            output.WriteLine("refused adding (their own rules): " + string.Join("\n  ", run.Refused.OrderBy(n => n)));
            output.WriteLine("threw on Dodaj or Zapisz: " + string.Join("\n  ", run.Threw));
            output.WriteLine("not opened from a menu tab or a master's item: " + string.Join(" ", all.Except(run.Added).Except(run.Refused.Select(r => r.Split(' ')[0])).OrderBy(n => n)));
            Assert.True(run.Faults.Count == 0, run.Faults.Count + " panels:\n" + string.Join("\n", run.Faults));
        }

        /// <summary>The panels built under a control, in the order they stand.</summary>
        private static IEnumerable<MyControlPanel> Panels(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is MyControlPanel panel)
                {
                    yield return panel;
                }
                foreach (var child in Panels(control))
                {
                    yield return child;
                }
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in Controls(control))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Panels visited from the tabs: their adds tried, their details opened below a row of theirs.</summary>
        private class Crawl
        {
            private readonly HashSet<string> visited = new HashSet<string>();
            private readonly HashSet<string> specsOpened = new HashSet<string>();
            private readonly List<Tuple<string, object, bool>> rows = new List<Tuple<string, object, bool>>();
            private readonly Dictionary<string, object> masterRows = new Dictionary<string, object>();
            private readonly HashSet<string> masterColumns;
            public readonly HashSet<string> Added = new HashSet<string>();
            public readonly HashSet<string> Refused = new HashSet<string>();
            public readonly List<string> Faults = new List<string>();
            public readonly List<string> Threw = new List<string>();
            public int Stored;

            public Crawl()
            {
                // The master columns details read besides id: a master row the test inserts holds them.
                masterColumns = new HashSet<string>();
                using (var reader = EdenHost.Command("SELECT _where FROM iksys.a1 WHERE _where ~ ':MASTER\\.'").ExecuteReader())
                {
                    while (reader.Read())
                    {
                        foreach (Match m in Regex.Matches(reader.GetString(0), @":MASTER\.(\w+)"))
                        {
                            masterColumns.Add(m.Groups[1].Value);
                        }
                    }
                }
                masterColumns.Remove("id");
            }

            public void Visit(MyControlPanel panel)
            {
                if (!visited.Add(panel.Name))
                {
                    return;
                }
                if (panel.ControlPanelController.EnableInsert)
                {
                    TryAdd(panel);
                }
                // The panel's tabs, each shown once so that the panels on it are built.
                foreach (var page in Controls(panel).OfType<MyTabPageAdv>().Where(p => p.Controls.Count > 0 && p.Controls[0].Name.Contains(",")).ToList())
                {
                    if (page.Parent is TabControl tabs && !page.IsDisposed)
                    {
                        try
                        {
                            EdenPanels.WithAnswers(() => { tabs.SelectedTab = page; Application.DoEvents(); return true; });
                        }
                        catch (Exception e) when (e is NullReferenceException || e is ArgumentOutOfRangeException)
                        {
                            // Mono's TreeView on a page shown before it is laid out, or its TabControl read while its pages
                            // change; the page's panels are built by then.
                        }
                    }
                }
                var children = panel.SpecChildPanel.ToList();
                if (children.Count > 0)
                {
                    MasterRow(panel);
                    foreach (var child in children.Where(c => !c.IsDisposed))
                    {
                        Visit(child);
                    }
                }
                // The details its OpenSpec items open, below a row of its own.
                var items = (panel.ToolStrips ?? new List<Eden.Src.Gui.Controls.ToolStrip.MyToolStrip>())
                    .SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<IEdenClickable>()
                    .Where(i => i.ClickFun == "OpenSpec" && i.ClickPar != null && i.ClickPar.Contains("|")).ToList();
                foreach (var item in items)
                {
                    var name = item.ClickPar.Substring(item.ClickPar.IndexOf('|') + 1);
                    if (visited.Contains(name) || !specsOpened.Add(item.ClickPar) || panel.IsDisposed)
                    {
                        continue;
                    }
                    if (!MasterRow(panel))
                    {
                        continue;
                    }
                    var before = panel.SpecChildPanel.ToList();
                    try
                    {
                        Click(panel, ((ToolStripItem)item).Name, "OK");
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    Application.DoEvents();
                    foreach (var child in panel.SpecChildPanel.Except(before).Where(c => !c.IsDisposed).ToList())
                    {
                        Visit(child);
                    }
                    // The row OpenSpec locked is let go, as closing the detail does (another detail of it opens read-only otherwise).
                    panel.ControlPanelController.ControlPanelLockController.UnlockRow();
                }
            }

            /// <summary>Clicks the panel's Dodaj, reads its new row's id and master's key, cancels.</summary>
            private void TryAdd(MyControlPanel panel)
            {
                var controller = panel.ControlPanelController;
                if (panel.IsSpec)
                {
                    if (panel.SpecMasterPanel.ControlPanelController.Count < 1)
                    {
                        MasterRow(panel.SpecMasterPanel);
                    }
                    // The detail read below the master's current row, as moving onto that row reads it.
                    EdenPanels.WithAnswers(() => { controller.ReloadData(true, true, false); Application.DoEvents(); return true; });
                }
                // Its Dodaj: TBSTD's item, else an item of its strips adding (AddNew), else the add command itself; its own
                // strips' (a detail below it has a TBSTDADD of its own).
                var own = (panel.ToolStrips ?? new List<Eden.Src.Gui.Controls.ToolStrip.MyToolStrip>()).SelectMany(s => s.Items.Cast<ToolStripItem>()).OfType<IEdenClickable>().ToList();
                var add = own.FirstOrDefault(i => ((ToolStripItem)i).Name == "TBSTDADD") ?? own.FirstOrDefault(i => i.ClickFun == "AddNew");
                EdenHost.Dialogs.Clear();
                try
                {
                    PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                    panel.Grid?.Focus();
                    if (add != null)
                    {
                        EdenPanels.ClickItem(add, "OK");
                    }
                    else
                    {
                        EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                    }
                }
                catch (Exception e)
                {
                    // What throws once the new row is made (a schedule panel's graph) is not the row's.
                    Threw.Add(panel.Name + ": " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0]);
                }
                finally
                {
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                }
                if (!controller.IsNew)
                {
                    Refused.Add(panel.Name + (controller.ControlPanelLockController.Blokada ? " locked" : "") + (controller.HasDataSource ? "" : " no data source")
                        + (panel.IsSpec && panel.SpecMasterPanel.ControlPanelController.Count < 1 ? " no master row on " + panel.SpecMasterPanel.Name : "")
                        + (EdenHost.Dialogs.Count > 0 ? " [" + Dialogs.Split('\n')[0] + (Dialogs.Contains("\n") ? " " + Dialogs.Split('\n')[1] : "") + "]" : ""));
                    return;
                }
                Added.Add(panel.Name);
                var lacks = new List<string>();
                if (panel.PanelParams.Columns.ContainsKey("id") && IsNull(controller.GetCellValue("id")))
                {
                    lacks.Add("id");
                }
                if (panel.IsSpec && !string.IsNullOrEmpty(panel.PanelParams.Where))
                {
                    foreach (Match m in Regex.Matches(panel.PanelParams.Where, @"(?:^|[\s(.])(\w+)\s*=\s*:MASTER\.(\w+)"))
                    {
                        var column = m.Groups[1].Value;
                        // (a master whose current row has no such value has none to give)
                        if (panel.PanelParams.Columns.ContainsKey(column) && IsNull(controller.GetCellValue(column)) && !lacks.Contains(column)
                            && !(panel.SpecMasterPanel.PanelParams.Columns.ContainsKey(m.Groups[2].Value) && IsNull(panel.SpecMasterPanel.ControlPanelController.GetCellValue(m.Groups[2].Value))))
                        {
                            lacks.Add(column + " (" + panel.SpecMasterPanel.Name + "." + m.Groups[2].Value + ")");
                        }
                        else if (!panel.PanelParams.Columns.ContainsKey(column))
                        {
                            lacks.Add(column + " (not selected)");
                        }
                    }
                }
                if (lacks.Count > 0)
                {
                    Faults.Add(panel.Name + ": new row lacks " + string.Join(", ", lacks) + (EdenHost.Dialogs.Count > 0 ? " [" + Dialogs + "]" : ""));
                }
                // Zapisz, as the user saves it; on the stored row an edit is begun (a click into it) and its delete asked (Usuń,
                // not confirmed): their routines (6, 11) read its flags.
                var save = own.FirstOrDefault(i => ((ToolStripItem)i).Name == "TBSTDSAVE");
                EdenHost.Dialogs.Clear();
                try
                {
                    PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                    try
                    {
                        if (save != null) EdenPanels.ClickItem(save, "OK", "OK");
                        else EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "OK", "OK");
                    }
                    finally
                    {
                        // (stored also where what follows the save throws)
                        if (!controller.IsEdit) rows.Add(Tuple.Create(panel.PanelParams.From.Trim(), controller.GetCellValue("id"), true));
                    }
                    if (!controller.IsEdit)
                    {
                        Stored++;
                        EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.CancelEdit(); controller.Delete(); return true; });
                    }
                }
                catch (Exception e)
                {
                    Threw.Add(panel.Name + " (Zapisz): " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0]);
                }
                finally
                {
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                }
                if (Dialogs.Contains("convert type 'System.DBNull' to 'bool'"))
                {
                    Faults.Add(panel.Name + ": its routines meet an empty flag [" + Dialogs + "]");
                }
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; }, "Yes", "OK");
            }

            private static bool IsNull(object value) => value == null || value == DBNull.Value || value is string s && s.Length == 0;

            /// <summary>
            /// Makes a row the master's current one: a row the test inserts into the panel's table (its NOT NULL
            /// columns given plain values, the master columns details read given the row's id; foreign keys and
            /// triggers set aside as a replica does), or the row the panel shows where it does not show that one.
            /// </summary>
            private bool MasterRow(MyControlPanel panel)
            {
                var controller = panel.ControlPanelController;
                if (!masterRows.TryGetValue(panel.Name, out var id))
                {
                    // A detail's row is below its master's current one (its _where's col = :MASTER.x).
                    var keys = new Dictionary<string, object>();
                    if (panel.IsSpec && !string.IsNullOrEmpty(panel.PanelParams.Where))
                    {
                        foreach (Match m in Regex.Matches(panel.PanelParams.Where, @"(?:^|[\s(.])(\w+)\s*=\s*:MASTER\.(\w+)"))
                        {
                            var master = panel.SpecMasterPanel.ControlPanelController;
                            if (m.Groups[1].Value != "id" && master.Count > 0 && panel.SpecMasterPanel.PanelParams.Columns.ContainsKey(m.Groups[2].Value))
                            {
                                keys[m.Groups[1].Value] = master.GetCellValue(m.Groups[2].Value);
                            }
                        }
                    }
                    id = Insert(panel.PanelParams.From, keys);
                    masterRows[panel.Name] = id;
                    if (id != null)
                    {
                        EdenPanels.WithAnswers(() => { controller.ReloadData(true, true, false); Application.DoEvents(); return true; });
                    }
                }
                var position = -1;
                try
                {
                    position = id == null || !panel.PanelParams.Columns.ContainsKey("id") ? -1 : controller.Find("id", id);
                }
                catch (ArgumentException)
                {
                }
                if (position >= 0 && controller.Position != position)
                {
                    EdenPanels.WithAnswers(() => { controller.Position = position; Application.DoEvents(); return true; });
                }
                if (controller.Count > 0)
                {
                    panel.MyForm.RegexSaveAllIdFields(panel);
                }
                return controller.Count > 0;
            }

            private object Insert(string from, Dictionary<string, object> keys)
            {
                var table = (from ?? "").Trim().Split(' ')[0];
                if (table.Length == 0 || EdenHost.Scalar("SELECT relkind::text FROM pg_class WHERE oid = to_regclass(:t)", "t", table) as string != "r")
                {
                    return null;
                }
                var sequence = EdenHost.Scalar("SELECT pg_get_serial_sequence(:t, 'id')", "t", table) as string;
                if (sequence == null)
                {
                    return null;
                }
                var id = EdenHost.Scalar("SELECT nextval(:s)", "s", sequence);
                var columns = new List<string> { "id" };
                var values = new List<string> { ":id" };
                using (var reader = EdenHost.Command("SELECT a.attname, format_type(a.atttypid, a.atttypmod), a.attnotnull AND NOT a.atthasdef " +
                    "FROM pg_attribute a WHERE a.attrelid = to_regclass(:t) AND a.attnum > 0 AND NOT a.attisdropped AND a.attname <> 'id'", "t", table).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var name = reader.GetString(0);
                        var type = reader.GetString(1);
                        if (keys.ContainsKey(name))
                        {
                            columns.Add("\"" + name + "\"");
                            values.Add(":" + name);
                        }
                        else if (masterColumns.Contains(name) && Regex.IsMatch(type, "^(bigint|integer|numeric)"))
                        {
                            columns.Add("\"" + name + "\"");
                            values.Add(":id");
                        }
                        else if (reader.GetBoolean(2))
                        {
                            columns.Add("\"" + name + "\"");
                            values.Add(Regex.IsMatch(type, "^(bigint|integer|smallint|numeric|real|double)") ? "0" : type == "boolean" ? "false"
                                : Regex.IsMatch(type, "^(date|timestamp|time)") ? "now()" : "''");
                        }
                    }
                }
                EdenHost.Execute("SET session_replication_role = replica; INSERT INTO " + table + " (" + string.Join(", ", columns) + ") VALUES (" +
                    string.Join(", ", values) + "); SET session_replication_role = DEFAULT", new object[] { "id", id }.Concat(keys.SelectMany(k => new[] { k.Key, k.Value })).ToArray());
                rows.Add(Tuple.Create(table, id, false));
                return id;
            }

            /// <summary>The rows the test inserted, set aside as a replica does; then the stored ones as a user's delete takes them
            /// (their triggers take along what their saves made), else set aside too.</summary>
            public void DeleteRows()
            {
                foreach (var row in Enumerable.Reverse(rows).OrderBy(r => r.Item3))
                {
                    try
                    {
                        if (row.Item3 && EdenHost.Execute("DELETE FROM " + row.Item1 + " WHERE id = :id", "id", row.Item2) > 0) continue;
                    }
                    catch (System.Data.Common.DbException)
                    {
                    }
                    EdenHost.Execute("SET session_replication_role = replica; DELETE FROM " + row.Item1 + " WHERE id = :id; SET session_replication_role = DEFAULT", "id", row.Item2);
                }
            }
        }
    }
}
