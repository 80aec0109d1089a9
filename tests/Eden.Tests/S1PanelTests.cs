/*
 * Seeds the S1 fixed-asset tables through EdenHost, opens a module panel as a test user, runs one
 * of its report or export items and checks the printed lines, the recorded dialog texts or the
 * written file. The report tests read their output through S1ReportTests.AllLines and expect no
 * dialogs at all. The export test wraps its item in SavingAs, which polls for modal forms on a
 * WinForms timer and answers each one, recording its text, while the item runs on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 019's and part 011's panel-bound fixed asset jobs, started by the shipped items of the S1 module form's panels.</summary>
    [Collection("Eden")]
    public class S1PanelTests
    {
        /// <summary>
        /// Shortages and surpluses traced: ST-001 has stock 5 and counted 3 at 12.5, so a shortage
        /// of 2 worth 25.00. ST-002 has stock 0 and counted 1 at 800, so a surplus of 1 worth
        /// 800.00. ST-003 counts equal stock, so it prints zeros. The totals line sums these to
        /// 2/25.00 and 1/800.00.
        /// </summary>
        [Fact]
        public void Bti03rapPrintsTheChosenSheetsShortagesAndSurplusesWithTheirTotals()
        {
            EdenHost.Connect();
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('D1', 'Warsztat') RETURNING id");
            var kst = EdenHost.Scalar("INSERT INTO st_kst (kods, opis) VALUES ('8', 'Narzędzia') RETURNING id");
            var rodz = EdenHost.Scalar("INSERT INTO st_rodzs (kods, opis) VALUES ('W', 'Wyposażenie') RETURNING id");
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (d_inwentaryzacji, d_poczatek, d_koniec, przewodniczacy, czlonek1, os_materialna, rodzaj, sposob) " +
                "VALUES ('2026-03-31', '2026-03-30', '2026-03-31', 'Anna Spis', 'Piotr Licz', 'Jan Magazyn', 'okresowa', 'spis z natury') RETURNING id");
            var arkusz = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza, d_inwentaryzacji, id_st_dzial) VALUES (:g, 7, '2026-03-31', :d) RETURNING id", "g", grupa, "d", dzial);
            var inny = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza, d_inwentaryzacji, id_st_dzial) VALUES (:g, 8, '2026-03-31', :d) RETURNING id", "g", grupa, "d", dzial);
            // Each array holds sheet, lporz, inventory number, name, spis code, stock quantity,
            // counted quantity and price; ST-009 goes on the second sheet, so it must stay out of
            // the first sheet's report.
            foreach (var p in new[] { new object[] { arkusz, 2, "ST-002", "Szlifierka", "U", 0m, 1m, 800m }, new object[] { arkusz, 1, "ST-001", "Wiertarka", "B", 5m, 3m, 12.5m },
                new object[] { arkusz, 3, "ST-003", "Imadło", "N", 1m, 1m, 90m }, new object[] { inny, 1, "ST-009", "Piła z innego arkusza", "B", 1m, 0m, 300m } })
            {
                var stewi = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, id_st_kst, id_st_rodzs) VALUES (:n, :naz, '8', :k, :r) RETURNING id", "n", p[2], "naz", p[3], "k", kst, "r", rodz);
                EdenHost.Execute("INSERT INTO st_arkusz_poz (id_st_arkusz, id_st_stewi, lporz, nrinw, nazwa, spis, ilosc_stan, ilosc_spisana, cena) VALUES (:a, :s, :l, :n, :naz, :spis, :st, :sp, :c)",
                    "a", p[0], "s", stewi, "l", p[1], "n", p[2], "naz", p[3], "spis", p[4], "st", p[5], "sp", p[6], "c", p[7]);
            }
            var panel = S1ReportTests.Open("edenbti03", "MMS1TI03", "TI03");
            // The report covers only the selected sheet, which is why the second sheet's item and
            // the "Brak różnic" line are asserted absent.
            EdenPanels.SelectRow(panel, "id", arkusz);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "TBTI03RAP", false);

            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BTI03RAP;p06;;;;RÓŻNICE INWENTARYZACYJNE ŚT NA DZIEŃ 31.03.2026;;;;;;", lines);
            Assert.Contains("BTI03RAP;p06;;;;DZIAŁ: D1 Warsztat;;;;;;;", lines);
            Assert.Contains("BTI03RAP;p04;;Przewodniczący;Anna Spis;;Jan Magazyn;;;;", lines);
            // Shortage (B): stock less counted, at the price; surplus (U): counted less stock; in lporz order.
            Assert.Contains("BTI03RAP;p03;1;ST-001;Wiertarka;D1;W;8;2;25.00;0;0;", lines);
            Assert.Contains("BTI03RAP;p03;2;ST-002;Szlifierka;D1;W;8;0;0;1;800.00;", lines);
            Assert.Contains("BTI03RAP;p03;3;ST-003;Imadło;D1;W;8;0;0;0;0;", lines);
            Assert.Contains("BTI03RAP;p05;;;;;;Razem:;2;25.00;1;800.00;", lines);
            Assert.DoesNotContain(lines, l => l.Contains("ST-009") || l.Contains("Brak różnic"));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A sheet with no items at all prints the single "Brak różnic inwentaryzacyjnych" line in
        /// place of any p03 item rows.
        /// </summary>
        [Fact]
        public void Bti03rapNotesNoDifferencesForASheetWithoutItems()
        {
            EdenHost.Connect();
            var grupa = EdenHost.Scalar("INSERT INTO st_grupa (d_inwentaryzacji, przewodniczacy) VALUES ('2026-03-31', 'Anna Spis') RETURNING id");
            var arkusz = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza, d_inwentaryzacji) VALUES (:g, 9, '2026-03-31') RETURNING id", "g", grupa);
            var panel = S1ReportTests.Open("edenbti03brak", "MMS1TI03", "TI03");
            EdenPanels.SelectRow(panel, "id", arkusz);
            EdenHost.Dialogs.Clear();

            var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "TBTI03RAP", false));

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BTI03RAP;p04;;Brak różnic inwentaryzacyjnych;;;;;;;", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("BTI03RAP;p03;"));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// The exported gross value is the opening value plus turnover up to March: EX-001 gives
        /// 4000 + 500 = 4500, since its April decrease of 100 is excluded, and EX-002 stays at
        /// 1200.
        /// </summary>
        [Fact]
        public void Btr01expWritesTheSelectedAssetsWithTheirDepartmentAndGrossValueToTheChosenFile()
        {
            EdenHost.Connect();
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES ('D2', 'Biuro') RETURNING id");
            var ids = new List<object>();
            foreach (var a in new[] { new object[] { "EX-001", "Laptop; 15 cali", 4000m, 500m, 100m }, new object[] { "EX-002", "Drukarka", 1200m, 0m, 0m }, new object[] { "EX-003", "Niewybrany", 1m, 0m, 0m } })
            {
                var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES (:n, :naz, '4') RETURNING id", "n", a[0], "naz", a[1]);
                ids.Add(id);
                EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_dzial) VALUES (:id, '2026-01-10', :d)", "id", id, "d", dzial);
                var stam = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok) VALUES (:id, 'B', 2026) RETURNING id", "id", id);
                // Opening value (month 0), an increase in February and a decrease in April (after March: left out).
                EdenHost.Execute("INSERT INTO st_stam_k (id_st_stam, mc, wzw_da, wzm_da) VALUES (:s, 0, :bo, 0), (:s, 2, :w, 0), (:s, 4, 0, :m)",
                    "s", stam, "bo", a[2], "w", a[3], "m", a[4]);
            }
            var panel = S1ReportTests.Open("edenbtr01exp", "MMS1TR01", "TR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(panel, "id", ids[0]); return true; });
            var first = panel.ControlPanelController.Find("id", ids[0]);
            // Two grid rows are selected from the first asset's row on, so the expected file holds
            // EX-001 and EX-002 while EX-003 stays unselected.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(first + 1, first + 2), true);
            // A GUID in the name keeps each run's file distinct in the shared temp folder.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "srodki_trwale_" + Guid.NewGuid().ToString("N") + ".csv");
            EdenHost.Dialogs.Clear();

            // The export first asks whether to export the selection and then shows a save dialog;
            // SavingAs answers both, and the first dialog's text is asserted below.
            SavingAs(file, () => { S1ReportTests.Start(panel, "TBTR01EXP"); return true; });

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz wyeksportować zaznaczone Środki trwałe?"), dialogs);
            Assert.True(System.IO.File.Exists(file), dialogs);
            // nrinw;name (';' as ',');department code;department;gross value to the module's March.
            Assert.Equal(new[] { "EX-001;Laptop, 15 cali;D2;Biuro;4500", "EX-002;Drukarka;D2;Biuro;1200" }, System.IO.File.ReadAllLines(file));
            System.IO.File.Delete(file);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Runs the action answering its dialogs: Yes to a question, the save-file dialog given
        /// the path and confirmed. The dialogs' texts go to EdenHost.Dialogs.
        /// </summary>
        private static T SavingAs<T>(string path, Func<T> action)
        {
            // A WinForms Timer ticks on the UI thread's message loop, so it keeps firing while a
            // modal dialog's loop runs inside action(). Disposing it at the end of the using block
            // stops the polling.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList because clicking a button closes a
                    // dialog, and OpenForms would then change during the loop.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // The dialog's title and labels are recorded before it is answered, so the
                        // assertions can read what was asked.
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        // A Yes or OK button takes precedence over a file name box. A dialog
                        // offering neither is closed, so the action cannot block forever on an
                        // unexpected form.
                        var yes = controls.OfType<Button>().FirstOrDefault(b => b.Name == "YesButton" || b.Name == "OkButton");
                        // Mono's file dialog: its editable combo box holds the file name, "Save" confirms.
                        var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                        if (yes != null)
                        {
                            yes.PerformClick();
                        }
                        else if (name != null)
                        {
                            name.Text = path;
                            // First throws if the dialog has no button titled "Save", which
                            // surfaces as a failed tick rather than a silent hang.
                            controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                        else
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                // action's result is returned from inside the using block, so the timer keeps
                // answering dialogs until the action has finished.
                return action();
            }
        }

        /// <summary>
        /// Yields every descendant depth first, each control before its own children, so nested
        /// buttons, labels and combo boxes are all found.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }
    }
}
