using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A line added on an invoice's document lines (SR01POZ) takes its document's kind and the next number, as MR01SPEC's
    /// does: below an FU document, Tab out of its empty item cell opens the item list (SR01POZ_id_mg_slin A02). Its item, quantity
    /// and price are saved with no box (the quantity's rule reads the typed text as a number, the save reads the discount, 0),
    /// and the sums drawn below show the line's 20.00 net;
    /// Anuluj of the next line, number 2, shows no box.</summary>
    [Collection("Eden")]
    public class M1InvoiceLineKindNumberTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Runs the action with the panel's window active, as a user's click has it.</summary>
        private static void Active(MyControlPanel panel, Action action)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                EdenPanels.WithAnswers(() => { action(); return true; }, "Yes", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            Application.DoEvents();
        }

        [Fact]
        public void LinesBelowAnFuDocumentTakeUAndTheNextNumberOpenTheItemListOnTabSaveAndCancelWithNoBox()
        {
            EdenHost.Connect();
            var client = M1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", M1AlgorTests.Id("INSERT INTO kontr (skrot, nr_kontr) VALUES ('Klient', '363001')"));
            var invoice = M1AlgorTests.Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, zlepr, id_kontr_perso, netto_brutto, id_mg_rejestry) VALUES (36301, 'F', 'K', :c, 'N', :r)",
                "c", client, "r", M1AlgorTests.Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('FV363', 'Sprzedaż', 'N')"));
            var document = M1AlgorTests.Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, ksiegi) VALUES (:s, 363, 'U', :m, :k, 2026, 1, 1)",
                "s", invoice, "m", M1AlgorTests.Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M363', 'Magazyn')"),
                "k", M1AlgorTests.Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('FU', 'Faktura usługowa', 'U')"));
            var item = M1AlgorTests.Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('U363', 'Usługa', :j, :v)",
                "j", M1AlgorTests.Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt363')"), "v", M1AlgorTests.Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)"));
            var sales = M1Shipped.Open("edensr01u363", "SR01");
            try
            {
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();
                var strip = M1GratingOffersOrdersTests.OwnStrip(lines, lines.MyForm);
                EdenHost.Dialogs.Clear();
                Active(lines, () => EdenPanels.Click(strip, "TBSTDADD"));
                Assert.Equal("U 1", lines.ControlPanelController.GetCellValue("opera") + " " + lines.ControlPanelController.GetCellValue("lporz"));

                Active(lines, () => GridCellTypingTests.Click(lines.Grid, "id_mg_slin"));
                Active(lines, () => GridCellTypingTests.Press(lines.Grid, Keys.Tab));
                var items = DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "MSLINKROPKI") as MyControlPanel;
                Assert.True(items != null && items.MyControl.Visible, Dialogs);
                Assert.Equal("Kartoteka towarów", items.PanelParams.Tekst);

                // The item picked in the list ("F3 Wstaw"), a quantity and a price typed, the line saved.
                EdenPanels.SelectRow(items, "id", item);
                EdenPanels.WithAnswers(() => { items.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw").PerformClick(); return true; }, "OK");
                M1WarehouseReceiptIssueStockTests.Type(lines, "ilosc", "2", "cena1", "10");
                Active(lines, () => EdenPanels.Click(strip, "TBSTDSAVE"));
                Assert.True(!Dialogs.Contains("Błąd"), Dialogs);
                Assert.Equal("1 U 2.000 10.00", EdenHost.Scalar("SELECT lporz || ' ' || opera || ' ' || ilosc || ' ' || cena2 FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", document));
                Assert.Contains("20.00", M1SalesInvoiceLinesTests.Drawn(lines));

                Active(lines, () => EdenPanels.Click(strip, "TBSTDADD"));
                Assert.Equal("U 2", lines.ControlPanelController.GetCellValue("opera") + " " + lines.ControlPanelController.GetCellValue("lporz"));
                Active(lines, () => EdenPanels.Click(strip, "TBSTDCANCEL"));
                Assert.False(lines.ControlPanelController.IsNew);
                Assert.True(!Dialogs.Contains("Błąd"), Dialogs);
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    }
}
