/*
 * Two report tests seed warehouse or offer data on a connected host, open a shipped panel, clear
 * the dialog log and run a report item. They then compare the page-1 lines whose row code starts
 * with p0 against exact expected text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's state of reservations MGREZERWACJA on the warehouse documents MR01 (mg.v_rezerwacje) and the offer print BPRO00PTDRU on the project's offers PRO00P.</summary>
    [Collection("Eden")]
    public class M1ReservationStateOfferPrintReportTests
    {
        /// <summary>
        /// Appends RETURNING id to a single INSERT and returns the new id as long; nameValuePairs
        /// alternate parameter names and values, so a nested call can seed a parent inline.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void MgrezerwacjaListsTheQuantitiesStillReservedInTheWarehouse()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('R91', 'Rezerwacje')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('BLACHA2', 'Blacha 2 mm', :j)", "j", Id("INSERT INTO mg_jmiar (jmiar) VALUES ('ark')"));
            var project = Id("INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) VALUES (:r, 2031, 9, 2)",
                "r", Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('RZ')"));
            // The project prints as 2031/RZ/0009.2: rok_kal 2031, register RZ, nr_projekt 9 padded
            // to four digits, and nr_projekt2 2.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, data, id_projekt) VALUES (:m, '2031-02-03', :p)", "m", store, "p", project);
            // A held reservation, one released (nothing left) and a receipt.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc, cena0) VALUES (:d, :s, '8', 3, 12.5), (:d, :s, '8', 0, 12.5), (:d, :s, '1', 40, 12.5)",
                "d", document, "s", item);
            var panel = M1Shipped.Open("edenmgrez", "MR01");
            // Cleared after the panel opens, so the count check covers the report only.
            EdenHost.Dialogs.Clear();

            // WarSelekt limits the report to store R91, keeping other stores' reservations in the
            // shared database off the page.
            var printer = EdenPanels.RunReportItem(panel, "M1MGREZERWACJA", false, new Dictionary<string, object> { ["WarSelekt"] = "magazyn = 'R91'" });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The held reservation only, with its price, the document's date and project; the location unset.
            Assert.Equal(new[] { "MGREZERWACJA;p01;R91;BLACHA2;Blacha 2 mm;ark;3.000;12.50;2031-02-03 00:00:00;2031/RZ/0009.2;--;", "MGREZERWACJA;p02;;;;;;;;;;" },
                printer.myImage.Spooler[1].Where(line => line.StartsWith("MGREZERWACJA;p0")));
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Bpro00ptdruPrintsTheOffersMarkedLinesWithTheirVatAndTotalsInTheOffersCurrency()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2031, 5)");
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data, id_ks_waluta) VALUES (:p, '2031-05-04', :w)",
                "p", project, "w", Id("INSERT INTO ks_waluta (symbw) VALUES ('EUR')"));
            // Only Montaż has druk set. Its 3 × 3.335 prints as price 3.34 and value 3 × 3.34 =
            // 10.02; 23% of 10.02 is 2.3046, printed as 2.30, and the gross is 12.32.
            EdenHost.Execute("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, ilosc, cena, id_sl_vat, druk) VALUES " +
                "(:o, 1, 'Montaż', 3, 3.335, :v, true), (:o, 2, 'Transport', 1, 100, :v, false)", "o", offer, "v", vat);
            var projects = M1Shipped.Open("edenbpro00ptdru", "PRO00");
            // The offers tab is opened as a spec under the project row, and the seeded offer is
            // then selected on it.
            var offers = M1Shipped.Spec(projects, project, "M1PRO00P", "PRO00P");
            EdenPanels.SelectRow(offers, "id", offer);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(offers, "M1BPRO00PTDRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler is keyed by page; page 1 holds both the p0 lines and the p21 line.
            var page = printer.myImage.Spooler[1];
            // The marked line only (the transport is not printed): its price and value as the offer keeps them, 23% VAT on
            // the rounded value, the gross, and the totals.
            Assert.Equal(new[] { "BPRO00PTDRU;p01;1;Montaż;;3.0000;3.34;10.02;23;2.30;12.32;", "BPRO00PTDRU;p02;;;;;RAZEM;10.02;;2.30;12.32;" },
                page.Where(line => line.StartsWith("BPRO00PTDRU;p0")));
            // Single requires exactly one p21 line, and that line carries the offer's currency
            // symbol.
            Assert.Contains("EUR", page.Single(line => line.StartsWith("BPRO00PTDRU;p21")));
            projects.MyForm.Dispose();
        }
    }
}
