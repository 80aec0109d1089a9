using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// W1's register (WR01) and an item's documents (WR01DOK) as a user drives them from the module
    /// form (June 2026): reports started by their items (no parameter form: the report's own defaults),
    /// a report window closed, the documents' buttons, the write-off with a number typed in its box.
    /// </summary>
    [Collection("Eden")]
    public class W1DocumentsReportsItemsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>An item of register R1 received (opera 1) in June 2026 by Jan Kowalski in room P1; the receipt's id.</summary>
        private static long ReceivedItem(out long item)
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R1', 'Rejestr biurowy')");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var miejsce = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES ('P1', 'Pokój 1')");
            var typ = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM wp_typ_dokumentu WHERE opera = '1' LIMIT 1") ?? Id("INSERT INTO wp_typ_dokumentu (symbol, opera, typ) VALUES ('PW', '1', 'PW')"));
            item = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, cena, ilosc, rok, mc, rok_kal, mc_kal) VALUES (:r, 'W/122', 'Czajnik', 120, 2, 2026, 6, 2026, 6)", "r", rej);
            return Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, opera, numer, numer_dok, rok, mc, rok_kal, mc_kal, data, ilosc, id_wp_osoby, id_wp_miejsca) " +
                "VALUES (:e, :t, '1', 1, 41, 2026, 6, 2026, 6, '2026-06-04', 2, :o, :m)", "e", item, "t", typ, "o", osoba, "m", miejsce);
        }

        /// <summary>The lines of the report its item started (clicked with the mouse where asked: its window then holds the focus).</summary>
        private static string[] Report(MyControlPanel panel, string item, string report, bool mouse = false)
        {
            if (mouse)
                ReportWindowTests.ClickWithMouse((ToolStripItem)EdenPanels.FindItem(panel, item));
            else
                EdenPanels.Click(panel, item);
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_" + report, true).Single();
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToArray();
        }

        [Fact]
        public void ADocumentsReportClosedLeavesTheWindowsDodajAddingADocumentOfTheModulesPeriod()
        {
            var receipt = ReceivedItem(out var item);
            var documents = W1ReportTests.OpenDocuments("edenwpdok", item);
            EdenPanels.SelectRow(documents, "id", receipt);
            PanelAddTests.SetActiveWindow(documents.MyForm.Handle);
            try
            {
                documents.Grid.Focus();
                var lines = Report(documents, "TBWR01DOKWPDOK", "WPDOKUMENTY", true);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(lines, l => l.StartsWith("WPDOKUMENTY;p01;2026;6;") && l.Contains(";41;") && l.Contains(";W/122;Czajnik;"));

                ReportWindowTests.PressEscape(documents.MyForm);
                ReportWindowTests.ClickWithMouse((ToolStripItem)EdenPanels.FindItem(documents, "TBSTDADD"));

                var controller = documents.ControlPanelController;
                Assert.True(controller.IsEdit && controller.IsNew, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("2026 6 2026 6", string.Join(" ", new[] { "rok", "mc", "rok_kal", "mc_kal" }.Select(c => Convert.ToString(controller.GetCellValue(c)))));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; }, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                documents.MyForm.Dispose();
            }
        }

        /// <summary>The write-off's number typed in its number box, which leaves it with its decimals ("7.00").</summary>
        [Fact]
        public void LikwidacjaStoresTheWriteOffUnderTheNumberTyped()
        {
            var receipt = ReceivedItem(out var item);
            if (EdenHost.Scalar("SELECT id FROM wp_typ_dokumentu WHERE opera = '3' LIMIT 1") == null)
            {
                EdenHost.Execute("INSERT INTO wp_typ_dokumentu (symbol, opera, typ) VALUES ('LW', '3', 'LT')");
            }
            var documents = W1ReportTests.OpenDocuments("edenwplikw", item);
            EdenPanels.SelectRow(documents, "id", receipt);

            EdenPanels.Click(documents, "TBWR01DOKLIKW", "Yes", "", "7.00");

            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            Assert.Equal("7 2026 6", EdenHost.Scalar("SELECT numer_dok || ' ' || rok || ' ' || mc FROM wp_dokumenty WHERE opera = '3' AND id_wp_dokumenty = :p", "p", receipt));
            documents.MyForm.Dispose();
        }
    }
}
