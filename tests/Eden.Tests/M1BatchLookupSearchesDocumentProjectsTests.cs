/*
 * Drives the MR01 and MR06 forms against a live database to check two things. First, the
 * SKPRKROPKI batch lookup, opened from a line's batch cell, filters the warehouse's batches by
 * code, name, location and other code. Second, a closed project is refused on both a warehouse
 * document and a requisition. Each test inserts its rows with SQL through EdenHost and acts
 * through the grid and the controller. It then checks the rows listed, the cell values and the
 * dialogs recorded in EdenHost.Dialogs. Its finally block disposes the form and deletes the rows
 * it inserted.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The batch lookups' search fields (SKPRKROPKI_ind/_naz/_lok/_indeto over mg.kpr_kropki) and
    /// the project rules of warehouse documents and requisitions (MR01_id_projekt, MR06_id_projekt).
    /// </summary>
    [Collection("Eden")]
    public class M1BatchLookupSearchesDocumentProjectsTests
    {
        /// <summary>
        /// Joins the recorded dialog texts with " | " so a failing assertion shows every message
        /// raised.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends " RETURNING id" to the statement, so it must be a single INSERT without its own
        /// RETURNING clause; the new row's id comes back as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Lists the ids of every row the panel's controller holds, read by row index without
        /// moving the position, sorted ascending and joined with commas; an empty list gives "".
        /// </summary>
        private static string Ids(MyControlPanel panel)
        {
            var c = panel.ControlPanelController;
            return string.Join(",", Enumerable.Range(0, c.Count).Select(i => Convert.ToInt64(c.GetCellValue(i, "id"))).OrderBy(i => i));
        }

        /// <summary>Types the text into the lookup's search field (its script runs at the change) and returns the batches listed.</summary>
        private static string Search(MyControlPanel lookup, string field, string text)
        {
            BankRenmeVexBankRoutinesTests.ToolItem(lookup, field).Text = text;
            var found = Ids(lookup);
            // Clearing the field after reading leaves the lookup unfiltered again, so each call's
            // result depends only on its own text.
            BankRenmeVexBankRoutinesTests.ToolItem(lookup, field).Text = "";
            return found;
        }

        /// <summary>Two items' batches in one warehouse: the first in stock at a location, the second in stock; returns (warehouse, first batch, second batch).</summary>
        private static (object store, long first, long second) TwoBatches(string prefix)
        {
            // The first item's location is R9/S1/P2, which the location search for "r9-s1" in the
            // test is expected to find.
            var place = Id("INSERT INTO mg_lokalizacja (regal, sektor, polka) VALUES ('R9', 'S1', 'P2')");
            var a = Id("INSERT INTO mg_slin (indek, nazwa, statu, indek_eto, id_mg_lokalizacja) VALUES (:i, 'Śruba', false, 'ET 41', :l)", "i", prefix + "-A", "l", place);
            // The leading Z keeps the second item's code from starting with the prefix: with "KW"
            // it is "ZKW-B", which still contains "kw-", yet the test expects the code search to
            // list only the first batch.
            var b = Id("INSERT INTO mg_slin (indek, nazwa, statu, indek_eto) VALUES (:i, 'Nakrętka', false, 'ET 77')", "i", "Z" + prefix + "-B");
            var first = M1StockCardWarehouseJobsTests.Batch(a, prefix + "M", 5);
            // The warehouse is found by the name given to Batch above, so Batch must have made it
            // before this query runs.
            var store = EdenHost.Scalar("SELECT id FROM mg_magazyny WHERE magazyn = :m", "m", prefix + "M");
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, data) VALUES (:m, '1', DATE '2026-03-02')", "m", store);
            // Only this line's nazwa2 holds "M8" and neither item's own name contains it, so the
            // name search for "m8" is expected to reach the second batch through its receipt line.
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, nazwa2, ilosc) VALUES (:d, :s, '1', 'Nakrętka M8', 4)", "d", doc, "s", b);
            var second = Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', 4)", "p", line);
            return (store, first, second);
        }

        /// <summary>Dates the batches' receipts in the working month of the lookup's form (the batches the lookup lists are those received by its end).</summary>
        private static void InWorkingMonth(MyControlPanel panel, long first, long second) => EdenHost.Execute(
            "UPDATE mg_velsavik SET data = make_date(:r, :m, 1) WHERE id IN (SELECT p.id_mg_velsavik FROM mg_velsavik_pozycje p " +
            "JOIN mg_kpr k ON k.id_mg_velsavik_pozycje = p.id WHERE k.id IN (:a, :b))",
            "r", Convert.ToInt32(panel.MyForm.ReadView(":rok")), "m", Convert.ToInt32(panel.MyForm.ReadView(":mc")), "a", first, "b", second);

        private static void DropTwoBatches(string prefix)
        {
            // Deletes in dependency order. The warehouse's lines and documents are first copied
            // into the temp table gone; then the batches, lines and documents are deleted, then
            // the combo links and the warehouse. A second gone holds the two items found by code
            // together with their locations, so the items are removed before the locations they
            // point to. Each gone is dropped before the next is made, since both use the same
            // name.
            EdenHost.Execute("CREATE TEMP TABLE gone AS SELECT p.id AS p, p.id_mg_velsavik AS d FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik " +
                "JOIN mg_magazyny m ON m.id = v.id_mg_magazyny WHERE m.magazyn = :m; DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN (SELECT p FROM gone); " +
                "DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT d FROM gone); DELETE FROM mg_velsavik WHERE id IN (SELECT d FROM gone); DROP TABLE gone; " +
                "DELETE FROM mg_dowody_combo WHERE id_mg_magazyny = (SELECT id FROM mg_magazyny WHERE magazyn = :m); DELETE FROM mg_magazyny WHERE magazyn = :m; " +
                "CREATE TEMP TABLE gone AS SELECT id, id_mg_lokalizacja AS l FROM mg_slin WHERE indek IN (:a, :b); DELETE FROM mg_slin WHERE id IN (SELECT id FROM gone); " +
                "DELETE FROM mg_lokalizacja WHERE id IN (SELECT l FROM gone); DROP TABLE gone", "m", prefix + "M", "a", prefix + "-A", "b", "Z" + prefix + "-B");
        }

        [Fact]
        public void SkprkropkiSearchFieldsListTheWarehousesBatchesByCodeNameLocationOrOtherCode()
        {
            EdenHost.Connect();
            var (store, first, second) = TwoBatches("KW");
            // The document that gets the empty line below, in the batches' warehouse under the
            // lowest mg_dowody id, which the next statement also links to the warehouse in
            // mg_dowody_combo.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026)", "m", store);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:d, 1, '1')", "d", document);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenkprsearch", "MR01"), document, "M1MR01SPEC", "MR01SPEC");
            try
            {
                EdenPanels.SelectRow(lines, "id", line);
                // FindIndex is zero-based and the +1 gives the grid column MoveTo takes; if no
                // column maps id_mg_kpr, the -1 becomes column 0.
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "id_mg_kpr") + 1;
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
                var batches = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "SKPRKROPKI");
                // Done before the searches, each of which re-lists the batches when its field
                // changes.
                InWorkingMonth(lines, first, second);
                // Cleared so the final assertion sees only dialogs raised by the searches.
                EdenHost.Dialogs.Clear();
                Assert.Equal(first.ToString(), Search(batches, "SKPRKROPKI_ind", "kw-"));
                Assert.Equal(second.ToString(), Search(batches, "SKPRKROPKI_naz", "m8"));
                Assert.Equal(first.ToString(), Search(batches, "SKPRKROPKI_lok", "r9-s1"));
                // "et77" is expected to match "ET 77", so this search passes over the space as
                // well as the case.
                Assert.Equal(second.ToString(), Search(batches, "SKPRKROPKI_indeto", "et77"));
                Assert.Equal("", Search(batches, "SKPRKROPKI_ind", "zz"));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                lines.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id = :l; DELETE FROM mg_velsavik WHERE id = :d", "l", line, "d", document);
                DropTwoBatches("KW");
            }
        }

        /// <summary>
        /// Routine 1 of the column runs before the value is set and routine 2 after; all of it runs
        /// inside WithAnswers, so the given answers meet any dialogs raised.
        /// </summary>
        private static void Change(MyControlPanel panel, string column, object value, params string[] answers)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() =>
            {
                if (!controller.IsEdit)
                    controller.BeginEdit();
                controller.RunAlgorCv(1, column);
                controller.SetCellValue(column, value);
                controller.RunAlgorCv(2, column);
                return true;
            }, answers);
        }

        [Fact]
        public void DocumentAndRequisitionProjectsRefuseAClosedProjectAndAnIssueTakesTheProjectsOrder()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('QP') RETURNING id");
            var open = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status, zlepr) VALUES (2026, 7, 1, :r, 10, 'ZL-7')", "r", register);
            var closed = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2026, 8, 1, :r, 100)", "r", register);
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('PRJ')");
            var document = Id("INSERT INTO mg_velsavik (numer, opera, id_mg_dowody, id_mg_magazyny, rok_kal) VALUES (43, '2', (SELECT min(id) FROM mg_dowody), :m, 2026)", "m", store);
            var requisition = Id("INSERT INTO mg_zapotrzebowanie (rok_kal, numer, status) VALUES (2026, 943, 0)");
            var panel = M1Shipped.Open("edenmr01projekt", "MR01");
            try
            {
                M1Shipped.Listed(panel, document);
                EdenPanels.SelectRow(panel, "id", document);
                // Setting the open project is expected to copy its zlepr "ZL-7" into the document.
                Change(panel, "id_projekt", open, "OK");
                Assert.Equal("ZL-7", panel.ControlPanelController.GetCellValue("zlepr"));
                EdenHost.Dialogs.Clear();
                Change(panel, "id_projekt", closed, "OK");
                // The project is shown as year/register/number.suffix: rok_kal 2026, register QP,
                // nr_projekt 8 padded to 0008 and nr_projekt2 1 give "2026/QP/0008.1".
                Assert.True(Dialogs.Contains("Projekt 2026/QP/0008.1 jest zamknięty."), Dialogs);
                // After the refusal the document still holds the open project set before.
                Assert.Equal(open, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_projekt")));
                // Cancelling the edit keeps both changes out of the database.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });

                var requisitions = M1Shipped.Tab("MR06");
                EdenPanels.SelectRow(requisitions, "id", requisition);
                Change(requisitions, "id_projekt", closed, "OK");
                Assert.True(Dialogs.Contains("Projekt 2026/QP/0008.1 jest zamknięty."), Dialogs);
                // The requisition had no project, and after the refusal its cell is still empty.
                Assert.True(requisitions.ControlPanelController.GetCellValue("id_projekt") is DBNull, Dialogs);
                EdenPanels.WithAnswers(() => { requisitions.ControlPanelController.CancelEdit(); return true; });
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_zapotrzebowanie WHERE id = :z; " +
                    "DELETE FROM produkcja.projekt WHERE id_projekt_rejestr = :r; DELETE FROM produkcja.projekt_rejestr WHERE id = :r",
                    "d", document, "z", requisition, "r", register);
            }
        }
    }
}
