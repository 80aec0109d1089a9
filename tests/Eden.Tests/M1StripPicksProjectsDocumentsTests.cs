/*
 * Checks that picks in panels' tool-strip combos reach new rows and narrow the listed documents,
 * and that an empty barcode on an issue line keeps its batch. Pick and Click both go through
 * Active, which makes the form active, focuses its grid, restores the active window and pumps
 * messages. Add chains add, typing and save, and asserts no dialog appeared. Stores seeds two
 * warehouses sharing one item list, three document types, the barcode flag for issues, an item and
 * a receipt of 10 that yields a batch. Clear deletes all of that by its 133 markers, documents
 * first and the item list last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// What M1's strips pick reaches the rows (343_strip_picks_new_rows_documents_list_barcode_batch.sql): a project added on
    /// PRO00 takes the year and register picked; MR01's document type runs its A07 and, with the warehouse, narrows the
    /// documents listed; a WZ line's barcode left empty keeps the line's batch.
    /// </summary>
    [Collection("Eden")]
    public class M1StripPicksProjectsDocumentsTests
    {
        /// <summary>
        /// All dialog texts joined, used as the failure message of the assertions.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends " RETURNING id"; nameValuePairs alternate parameter name and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Runs the action with the panel's window active and its grid focused, as a user's click has them.</summary>
        private static void Active(MyControlPanel panel, Action action)
        {
            // The form is made active before focusing the grid, as a user's click would leave
            // them.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                // The focus is put in the panel's grid before the action runs.
                panel.Grid.Focus();
                action();
            }
            finally
            {
                // Reset in finally, so a failing action does not leave this form active for later
                // tests.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Pumps queued messages so whatever the pick or click started has run before the
            // caller asserts.
            Application.DoEvents();
        }

        /// <summary>Picks the value in the strip's combo as a user does.</summary>
        private static void Pick(MyControlPanel panel, string combo, object value)
        {
            // The cast throws if the item of that name is not a combo.
            var box = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, combo);
            // The value must have the combo's value type: a string for the year, a long for the
            // register. WithAnswers answers any box the routine raises.
            Active(panel, () => EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; }));
        }

        /// <summary>Clicks the panel's own strip item (not one of the same name on a panel below it).</summary>
        private static void Click(MyControlPanel panel, string item) =>
            Active(panel, () => EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), item, "OK"));

        /// <summary>Dodaj, the cells typed, Zapisz.</summary>
        private static void Add(MyControlPanel panel, params string[] cellsAndTexts)
        {
            EdenHost.Dialogs.Clear();
            // If IsNew is false the add did not start, and the dialogs shown explain why.
            Click(panel, "TBSTDADD");
            Assert.True(panel.ControlPanelController.IsNew, Dialogs);
            // Cell names and texts alternate, e.g. "nr_projekt", "133".
            M1WarehouseReceiptIssueStockTests.Type(panel, cellsAndTexts);
            Click(panel, "TBSTDSAVE");
            // After saving, the row must be out of edit and no dialog may have appeared.
            Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, Dialogs);
        }

        [Fact]
        public void AProjectAddedTakesTheYearAndRegisterPickedOnTheStrip()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('R133')");
            var panel = M1Shipped.Open("edenpro133", "PRO00");
            // Last year rather than this one, so a row that took today's year would fail the
            // check.
            var year = DateTime.Today.Year - 1;
            try
            {
                Pick(panel, "PRO00_rok_kal", year.ToString());
                Pick(panel, "PRO00_id_projekt_rejestr", register);
                Add(panel, "nr_projekt", "133");
                // coalesce turns a missing register into an empty text, so a null register fails
                // as "year|" rather than as null.
                Assert.Equal(year + "|" + register, EdenHost.Scalar("SELECT rok_kal || '|' || coalesce(id_projekt_rejestr::text, '') FROM produkcja.projekt WHERE nr_projekt = 133"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deleted after the form is disposed, whatever the outcome.
                EdenHost.Execute("DELETE FROM produkcja.projekt WHERE nr_projekt = 133");
            }
        }

        /// <summary>Two warehouses with a receipt (PZ133) of 10 of an item in the first, issue (WZ133) and transfer (MM133) types.</summary>
        private static long Stores(out long other, out long receiptKind, out long issueKind, out long transferKind, out long batch)
        {
            EdenHost.Connect();
            // Replaces the user's M1 working period with the same year and month the seeded
            // documents carry.
            EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = 'edenmg133'; INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) " +
                "VALUES ('edenmg133', 'M1', 2033, 6, 2033, 6, '1')");
            // One item list, T133, shared by both warehouses and the item.
            var kind = Id("INSERT INTO mg_aslin (aslin) VALUES ('T133')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa, id_mg_aslin) VALUES ('M133', 'Magazyn 133', :a)", "a", kind);
            other = Id("INSERT INTO mg_magazyny (magazyn, nazwa, id_mg_aslin) VALUES ('N133', 'Magazyn boczny 133', :a)", "a", kind);
            // The receipt type has opera '1'; the issue and transfer types have opera '2'.
            receiptKind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ133', 'Przyjęcie', '1')");
            issueKind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ133', 'Wydanie', '2')");
            transferKind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('MM133', 'Przesunięcie', '2')");
            // The issues of the warehouse show the barcode column (MR01SPEC's A00).
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody, b_kod_kreskowy) SELECT m, d, d = :i FROM unnest(ARRAY[:s, :o]) m, unnest(ARRAY[:r, :i, :t]) d",
                "s", store, "o", other, "r", receiptKind, "i", issueKind, "t", transferKind);
            // The item is on the shared list, so both warehouses offer it.
            var item = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa) VALUES (:a, 'S133', 'Śruba 133')", "a", kind);
            // The receipt is in the first warehouse, in the working period set above.
            var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, rok_kal, mc_kal, ksiegi) " +
                "VALUES (:m, :k, '1', 1, '2033-06-02', 2033, 6, 2033, 6, 1)", "m", store, "k", receiptKind);
            // 10 at price 2.5.
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin, nazwa2, ilosc, cena0) VALUES (:d, 1, '1', :s, 'Śruba 133', 10, 2.5)",
                "d", receipt, "s", item);
            // The test inserts no mg_kpr row; the batch is the one made for the receipt line.
            // Convert.ToInt64 throws if none exists.
            batch = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM mg_kpr WHERE id_mg_velsavik_pozycje = :p", "p", line));
            return store;
        }

        /// <summary>
        /// LIKE '_133' matches M133 and N133, and '__133' matches PZ133, WZ133 and MM133. Documents
        /// and combos go before the types and warehouses they point to.
        /// </summary>
        private static void Clear() => EdenHost.Execute("DELETE FROM mg_velsavik WHERE id_mg_magazyny IN (SELECT id FROM mg_magazyny WHERE magazyn LIKE '_133'); " +
            "DELETE FROM mg_dowody_combo WHERE id_mg_magazyny IN (SELECT id FROM mg_magazyny WHERE magazyn LIKE '_133'); DELETE FROM mg_slin WHERE indek = 'S133'; " +
            "DELETE FROM mg_dowody WHERE typdo LIKE '__133'; DELETE FROM mg_magazyny WHERE magazyn LIKE '_133'; DELETE FROM mg_aslin WHERE aslin = 'T133'");

        /// <summary>The numbers of the documents MR01 lists.</summary>
        private static string Listed(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return Convert.ToString(panel.ControlPanelController.GetCellValue("osoba_odb")); }).OrderBy(s => s));

        [Fact]
        public void Mr01sTypeRunsItsRoutineAndTheListShowsTheDocumentsOfTheWarehouseAndTypePicked()
        {
            var store = Stores(out var other, out var receiptKind, out var issueKind, out var transferKind, out _);
            // Decoys: an issue in the other warehouse and a transfer in the first. Neither matches
            // the first warehouse with the issue type.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, osoba_odb) VALUES (:o, :i, '2', 1, 'inny magazyn'), (:s, :t, '2', 1, 'przesunięcie')",
                "o", other, "i", issueKind, "s", store, "t", transferKind);
            var panel = M1Shipped.Open("edenmg133", "MR01");
            try
            {
                EdenHost.Dialogs.Clear();
                Pick(panel, "MR01_id_mg_magazyny", store);
                Pick(panel, "MR01_id_mg_dowody", issueKind);
                // For an issue the target-warehouse column id_mg_magazyny2 is hidden, and the
                // picks raise no dialog.
                Assert.True(panel.GetHideColumn("id_mg_magazyny2") && EdenHost.Dialogs.Count == 0, Dialogs);
                // No issue exists yet in the first warehouse, so nothing is listed.
                Assert.Equal("", Listed(panel));
                // The added row is listed right away under the current picks.
                Add(panel, "osoba_odb", "wydanie 133");
                Assert.Equal("wydanie 133", Listed(panel));

                // A transfer shows its target warehouse; the warehouse's other types and the other warehouse are not listed.
                Pick(panel, "MR01_id_mg_dowody", transferKind);
                // Picking the transfer type shows the target-warehouse column.
                Assert.False(panel.GetHideColumn("id_mg_magazyny2"), Dialogs);
                Assert.Equal("przesunięcie", Listed(panel));
                // The other warehouse is picked, then the issue type again, which lists only that
                // warehouse's issue.
                Pick(panel, "MR01_id_mg_magazyny", other);
                Pick(panel, "MR01_id_mg_dowody", issueKind);
                Assert.Equal("inny magazyn", Listed(panel));
            }
            finally
            {
                panel.MyForm.Dispose();
                Clear();
            }
        }

        [Fact]
        public void AnEmptyBarcodeOnAWzLineKeepsTheBatchPickedWithNoErrorBox()
        {
            // Only the issue type and the receipt's batch are needed here.
            var store = Stores(out _, out _, out var issueKind, out _, out var batch);
            // An empty issue document in the first warehouse, in the working period.
            var issue = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, rok_kal, mc_kal, ksiegi) " +
                "VALUES (:m, :k, '2', 1, '2033-06-03', 2033, 6, 2033, 6, 1)", "m", store, "k", issueKind);
            var documents = M1Shipped.Open("edenmg133", "MR01");
            try
            {
                Pick(documents, "MR01_id_mg_magazyny", store);
                Pick(documents, "MR01_id_mg_dowody", issueKind);
                // Opens the issue's lines panel MR01SPEC through M1MR01SPEC.
                var lines = M1Shipped.Spec(documents, issue, "M1MR01SPEC", "MR01SPEC");
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDADD");
                // The batch is picked through the SKPRKROPKI lookup, as a user would.
                M1WarehouseReceiptIssueStockTests.Pick(lines, "id_mg_kpr", "SKPRKROPKI", batch);
                // The barcode is left empty and the quantity set to 4.
                M1WarehouseReceiptIssueStockTests.Type(lines, "kod_kreskowy", "", "ilosc", "4");
                Click(lines, "TBSTDSAVE");
                // No error box may follow the save.
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The line keeps the picked batch. ilosc prints as 4.000 in the column's numeric
                // scale.
                Assert.Equal(batch + "|4.000", EdenHost.Scalar("SELECT id_mg_kpr || '|' || ilosc FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", issue));
            }
            finally
            {
                documents.MyForm.Dispose();
                Clear();
            }
        }
    }
}
