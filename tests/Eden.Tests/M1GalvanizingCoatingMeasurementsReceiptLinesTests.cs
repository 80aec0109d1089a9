/*
 * Drives the galvanizing unloading's measurement rows, a receipt print item and the receipt lines'
 * refusals through shipped panels. Tests insert their rows under the ocynk schema through Id and
 * open OCR04 or OCR02. They reach the spec panel with ShowTab or M1Shipped.Spec and act through
 * the controller, answering dialogs with OK or Yes. Results are read from IsEdit, the collected
 * dialogs, the printer's spool or the database. Each finally block disposes the master's form and
 * deletes test rows.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The coating-thickness measurements OC_POMIARY of an unloaded line (OCR04SPEC2 below OCR04), opened by its button
    /// "Pomiary": a new row takes the line and the next number within it (219_m1_galvanizing_coating_measurements.sql); the rules the
    /// receipt lines OCR02SPEC take from PrzyjecieWydanieTowaruSpec (148): an approved receipt takes no line and loses none.</summary>
    [Collection("Eden")]
    public class M1GalvanizingCoatingMeasurementsReceiptLinesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void OcPomiaryNumbersANewRowWithinItsUnloadedLineAndKeepsItsId()
        {
            EdenHost.Connect();
            // A hanging without a traverse, and an unloading of it with status 1, whose two lines
            // are edited below it.
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (NULL)");
            var unloading = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, status) VALUES (:h, 1)", "h", hanging);
            var measured = Id("INSERT INTO ocynk.oc_odwieszanie_spec (id_oc_odwieszanie, ilosc, ilosc_kg) VALUES (:u, 4, 80)", "u", unloading);
            var fresh = Id("INSERT INTO ocynk.oc_odwieszanie_spec (id_oc_odwieszanie, ilosc, ilosc_kg) VALUES (:u, 2, 40)", "u", unloading);
            // Only the measured line gets rows, numbered 1 and 2, so the fresh line starts from
            // nothing.
            EdenHost.Execute("INSERT INTO ocynk.oc_odwieszanie_spec_pomiary (id_oc_odwieszanie_spec, lporz, pomiar1, pomiar2) VALUES (:m, 1, 80, 90), (:m, 2, 85, NULL)",
                "m", measured);
            var master = M1Shipped.Open("edenocpomiary", "OCR04");
            try
            {
                EdenPanels.SelectRow(master, "id", unloading);
                master.MyForm.RegexSaveAllIdFields(master);
                var unloaded = EdenPanels.ShowTab(master, "OCR04SPEC2");
                unloaded.ControlPanelController.ReloadData(true, true, false);
                // Each pair holds a line and the lporz its new row should get: 3 after the
                // measured line's 1 and 2, and 1 for the fresh line.
                foreach (var (line, number) in new[] { (measured, 3), (fresh, 1) })
                {
                    var rows = M1Shipped.Spec(unloaded, line, "M1OC_POMIARY", "OC_POMIARY");
                    rows.ControlPanelController.ReloadData(true, true, false);
                    EdenHost.Dialogs.Clear();
                    // AddNew is answered with OK; the new row must end in edit mode with the
                    // line's id already set.
                    EdenPanels.WithAnswers(() => { rows.ControlPanelController.AddNew(); return true; }, "OK");
                    Assert.True(rows.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                    Assert.Equal(line, Convert.ToInt64(rows.ControlPanelController.GetCellValue("id_oc_odwieszanie_spec")));
                    rows.ControlPanelController.SetCellValue("pomiar1", 100m);
                    rows.ControlPanelController.SetCellValue("pomiar2", 110m);
                    // Save runs with the form made the active window and the grid focused, and the
                    // override is reset to IntPtr.Zero right after.
                    PanelAddTests.SetActiveWindow(rows.MyForm.Handle);
                    rows.Grid.Focus();
                    EdenPanels.WithAnswers(() => { rows.ControlPanelController.Save(rows); return true; }, "OK");
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                    Assert.False(rows.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                    // The measured line's rows 1 and 2 give 3, the line with none 1; the saved row keeps the id the panel drew for it.
                    var saved = rows.ControlPanelController.GetCellValue("id");
                    // 105.00 is the mean of 100 and 110 as stored in pomiar_srednia. Matching both
                    // id and line shows the row kept the panel's id and its line.
                    Assert.Equal($"{number}:105.00", EdenHost.Scalar("SELECT lporz || ':' || pomiar_srednia FROM ocynk.oc_odwieszanie_spec_pomiary WHERE id = :i AND id_oc_odwieszanie_spec = :l",
                        "i", Convert.ToInt64(saved), "l", line));
                }
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_odwieszanie_spec_pomiary WHERE id_oc_odwieszanie_spec IN (:m, :f); DELETE FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = :u; " +
                    "DELETE FROM ocynk.oc_odwieszanie WHERE id = :u; DELETE FROM ocynk.oc_podwieszanie WHERE id = :h", "m", measured, "f", fresh, "u", unloading, "h", hanging);
            }
        }

        [Fact]
        public void BocPomiarydruOnTheReceiptsPrintsItsFooterWithNoMeasurementsOpen()
        {
            var receipts = M1Shipped.Open("edenpomiarydru", "OCR02");
            try
            {
                EdenHost.Dialogs.Clear();
                // The report item is run with false for its last argument, and no dialog may
                // appear.
                var printer = EdenPanels.RunReportItem(receipts, "M1BOC_POMIARYDRU", false);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // No unloaded line picked: no measurement listed, the signatures' line drawn.
                Assert.Contains(printer.myImage.Spooler.SelectMany(p => p.Value), l => l.StartsWith("BOC_POMIARYDRU;z01;Data ...."));
            }
            finally
            {
                receipts.MyForm.Dispose();
            }
        }

        [Fact]
        public void Ocr02specRefusesAddingAndDeletingLinesOfAnApprovedReceipt()
        {
            EdenHost.Connect();
            // Status 1 makes the receipt approved; its one line is the one the delete tries.
            var approved = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor, id_kontr_perso) VALUES (1, NULL, 5)");
            var closed = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, ilosc) VALUES (:p, 1, 50)", "p", approved);
            var master = M1Shipped.Open("edenocr02specw", "OCR02");
            try
            {
                var lines = M1Shipped.Spec(master, approved, "M1OCR02SPEC", "OCR02SPEC");
                EdenHost.Dialogs.Clear();
                // Adding is refused, the message is answered with OK, and the panel stays out of
                // edit mode.
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.False(lines.ControlPanelController.IsEdit);
                Assert.Contains("Przyjęcie towaru zatwierdzone - nie można dodawać pozycji", string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.SelectRow(lines, "id", closed);
                EdenHost.Dialogs.Clear();
                // The delete is confirmed with Yes and its refusal answered with OK; the count
                // query then shows the line still stored.
                EdenPanels.Click(lines, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("nie można kasować pozycji", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_przyjecie_spec WHERE id = :l", "l", closed));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :a", "a", approved);
            }
        }
    }
}
