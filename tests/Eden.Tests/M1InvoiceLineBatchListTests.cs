/*
 * Checks that leaving an empty batch cell on an invoice line with Tab opens the batch list with no
 * box. It seeds a store and an item, plus a PZ receipt that puts 5 of the item in stock. It also
 * seeds a customer, a register, a WZ kind with opera '2', an invoice, and an issue document dated
 * in M1's open month. It then opens SR01, the invoice's documents and that document's lines. It
 * adds a line from the lines panel's own strip, clicks the batch cell and presses Tab, each inside
 * Active. Finally it looks for SKPRKROPKI on the selected tab.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// An invoice's line (SR01POZ) below its issue document (opera 2): Tab out of its empty batch cell (SR01POZ_id_mg_kpr A02,
    /// OpenKropki) opens the batch list SKPRKROPKI, as on a warehouse document's line (MR01SPEC). The new line takes its
    /// document's kind from SR01POZ's definition (opera).
    /// </summary>
    [Collection("Eden")]
    public class M1InvoiceLineBatchListTests
    {
        /// <summary>
        /// Joins the recorded boxes with " | " for assertion messages.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void TabOutOfAnEmptyBatchCellOnAnIssueDocumentOpensTheBatchList()
        {
            EdenHost.Connect();
            var store = M1AlgorTests.Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('W164', 'Magazyn 164')");
            var item = M1AlgorTests.Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('T164', 'Towar 164')");
            // A receipt of the item, whose line has its batch in stock.
            var pz = M1AlgorTests.Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ164', 'Przyjęcie', '1')");
            // opera '1' makes this a receipt, the source of the batch the later issue can draw on.
            var receipt = M1AlgorTests.Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok_kal, mc_kal, ksiegi) " +
                "VALUES (:m, :d, '1', 1, '2026-06-02', 2026, 6, 1)", "m", store, "d", pz);
            // The receipt line's quantity of 5 is what puts the item's batch in stock.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin, ilosc) VALUES (:r, 1, '1', :s, 5)", "r", receipt, "s", item);
            // k_zadluzenia and jmiar_przel are given explicit values, 0 and false.
            var contractor = M1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, k_zadluzenia, jmiar_przel) VALUES ('K164', 'Klient', 0, false)");
            var customer = M1AlgorTests.Id("INSERT INTO kontr_perso (id_kontr, kp) VALUES (:k, 'K')", "k", contractor);
            var register = M1AlgorTests.Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('FV164', 'Faktury', 'N')");
            var kind = M1AlgorTests.Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ164', 'Wydanie', '2')");
            var invoice = M1AlgorTests.Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, zlepr, id_kontr_perso, id_mg_rejestry, netto_brutto) VALUES (164, 'F', 'K', :k, :r, 'N')",
                "k", customer, "r", register);
            // The issue in M1's open month (SR01POZ adds no line to an archived one).
            var document = M1AlgorTests.Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, data, rok_kal, mc_kal, ksiegi) " +
                "SELECT :s, 164, '2', :m, :d, '2026-06-03', coalesce(max(rok_kal), 2026), coalesce(max(mc_kal), 6), 1 FROM iksys.moduly WHERE modul = 'M1'",
                "s", invoice, "m", store, "d", kind);
            var sales = M1Shipped.Open("edensr01poz164", "SR01");
            try
            {
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                // Any box shown while the lines panel opens is answered "OK", and DoEvents lets
                // the panel finish loading.
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();
                M1WarehouseKindsItemListOnTabTests.Active(lines, () => EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(lines, lines.MyForm), "TBSTDADD"));
                M1WarehouseKindsItemListOnTabTests.Active(lines, () => GridCellTypingTests.Click(lines.Grid, "id_mg_kpr"));
                // Cleared after the add and the click, so only boxes raised by the Tab are
                // counted.
                EdenHost.Dialogs.Clear();
                M1WarehouseKindsItemListOnTabTests.Active(lines, () => GridCellTypingTests.Press(lines.Grid, Keys.Tab));

                // The as-cast yields null if no matching panel is found, and the assertion checks
                // for null before reading Visible.
                var batches = DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "SKPRKROPKI") as MyControlPanel;
                Assert.True(batches != null && batches.MyControl.Visible, Dialogs);
                Assert.Equal("Kartoteka partii", batches.PanelParams.Tekst);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                // Disposing the SR01 form also closes the documents and lines panels opened from
                // it.
                sales.MyForm.Dispose();
            }
        }
    }
}
