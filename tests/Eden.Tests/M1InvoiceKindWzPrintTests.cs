/*
 * Drives SR01 invoices the way a user does and checks that their WZ documents open and print with
 * no error box. The first test adds an invoice through the panel with Invoice, which picks the
 * register, types the contractor and payment date, and saves. It then checks that zlepr is stored
 * as K, attaches a one-line WZ with Wz, and opens the documents panel and then the lines panel.
 * The second test seeds an invoice for a contractor without NIP directly in the database and runs
 * the M1WZFAKTURA report on its WZ. It then reads the spooled output in key order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An invoice (SR01) as a user makes it: added, its contractor typed and saved (it starts as a contractor's,
    /// zlepr K), a WZ on it whose lines open below its document with no error box, and "Dokument WZ" printing that WZ.</summary>
    [Collection("Eden")]
    public class M1InvoiceKindWzPrintTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Starts an edit only when none is open, so consecutive calls type into the same edit. It
        /// runs RunAlgorCv(1, column) with "OK" answering any box before the cell is changed.
        /// </summary>
        private static void Type(MyControlPanel panel, string column, object value)
        {
            EdenPanels.WithAnswers(() => { if (!panel.ControlPanelController.IsEdit) panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.RunAlgorCv(1, column); return true; }, "OK");
            EdenPanels.ChangeCell(panel, column, value);
        }

        /// <summary>Adds an invoice in the register chosen on the strip, its contractor and payment date typed, and saves it.</summary>
        private static long Invoice(MyControlPanel panel, long register, long client)
        {
            // The combo is found by its item name, and the register id is given as a string
            // because SelectedValue is set from one.
            var combo = (ToolStripComboBox)EdenPanels.FindItem(panel, "SR01_id_mg_rejestry");
            EdenPanels.WithAnswers(() => { combo.ComboBox.SelectedValue = register.ToString(); return true; });
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.AddNew(); return true; }, "OK");
            Type(panel, "id_kontr_perso", client);
            Type(panel, "term_p", DateTime.Today.AddDays(14));
            // Makes the form the active window and focuses the grid before Save, as after a user's
            // typing.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
            // Reads the saved row's id from the panel's current row.
            return Convert.ToInt64(panel.ControlPanelController.GetCellValue("id"));
        }

        /// <summary>
        /// Every call inserts its own VAT rate, unit, item, store and WZ kind. It then adds a
        /// document with opera '2' for 2026/1 and one line of 5 pieces.
        /// </summary>
        private static long Wz(long invoice, long client, string store)
        {
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('T330', 'Towar', :u, :v)", "u", unit, "v", vat);
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, id_kontr_perso, rok_kal, mc_kal, ksiegi) VALUES " +
                "(:s, 330, '2', :m, :k, :c, 2026, 1, 1)", "s", invoice, "c", client, "m", Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:n, 'Magazyn')", "n", store),
                "k", Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ', 'Wydanie zewnętrzne', '2')"));
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, ilosc, cena0, cena1, cena2, nazwa2) VALUES " +
                "(:d, 1, :i, :u, :v, 5, 10, 15, 15, 'Towar')", "d", document, "i", item, "u", unit, "v", vat);
            return document;
        }

        [Fact]
        public void ANewInvoicesLinesOpenWithNoErrorBoxOnceItsContractorIsGiven()
        {
            EdenHost.Connect();
            // The inner insert creates the contractor; the outer one creates its customer entry
            // with kp K.
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot, nr_kontr) VALUES ('Odbiorca', '330001')"));
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('F330', 'Faktury', 'N')");
            var sales = M1Shipped.Open("edensr01k330", "SR01");
            try
            {
                EdenHost.Dialogs.Clear();
                var invoice = Invoice(sales, register, client);
                // The query returns K only if the row also carries this contractor; otherwise it
                // yields null and the assertion fails.
                Assert.Equal("K", EdenHost.Scalar("SELECT zlepr FROM mg_sprzedaz WHERE id = :i AND id_kontr_perso = :c", "i", invoice, "c", client));
                var document = Wz(invoice, client, "M330");
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                // Any box shown while the lines panel opens is answered "OK". DoEvents then lets
                // pending UI messages run before the dialogs are counted.
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(1, lines.ControlPanelController.Count);
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void DokumentWzPrintsTheWzOfACustomerWithNoNipWithNoErrorBox()
        {
            EdenHost.Connect();
            // nazwa1 is set but no NIP column, so the printout must still carry the name.
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot, nazwa1, nr_kontr) VALUES ('BezNIP', 'Odbiorca bez NIP', '330002')"));
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, zlepr, id_kontr_perso, rodzaj, netto_brutto) VALUES (33002, 'K', :c, 'F', 'N')", "c", client);
            var document = Wz(invoice, client, "W330");
            var sales = M1Shipped.Open("edensr01w330", "SR01");
            try
            {
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                EdenPanels.SelectRow(docs, "id", document);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(docs, "M1WZFAKTURA", true);
                // Flattens the spooler's pages into one list in key order.
                var printed = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(printed, l => l.StartsWith("WZFAKTURA;STR;Dokument magazynowy: WZ nr 330;"));
                // The store is printed as code, dash and name, followed by the customer's nazwa1.
                Assert.Contains(printed, l => l.StartsWith("WZFAKTURA;v02;Magazyn:;W330 - Magazyn;Odbiorca bez NIP"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    }
}
