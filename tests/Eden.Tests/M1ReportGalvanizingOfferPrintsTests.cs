/*
 * Seeds galvanizing offers and their lines in the ocynk schema, opens the shipped OCR01 tab,
 * selects the offer and runs one of its prints. Each spooled line is compared after its first
 * field is cut off. The first test checks which offer lines reach the declaration and in what
 * order; the second checks the order letter's header texts, its table lines and their weight
 * total. Only the form is disposed afterwards; the seeded rows stay.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's prints of a galvanizing offer on OCR01: its declaration BOCR01DEKLARACJA and its order letter BOCR01ZLECENIE.</summary>
    [Collection("Eden")]
    public class M1ReportGalvanizingOfferPrintsTests
    {
        [Fact]
        public void Bocr01deklaracjaListsTheOffersLinesWithAnItemInOrderAndTheStandard()
        {
            EdenHost.Connect();
            // The offer has only a year and a number; its lines are added by the next statement.
            var offer = EdenHost.Scalar("INSERT INTO ocynk.oc_oferta (rok_kal, numer) VALUES (2034, 7) RETURNING id");
            // DK-1 gets number 2 and DK-2 number 1, so ordering by number reverses the insertion
            // order; the third line, number 3, has no item.
            EdenHost.Execute(
                "WITH s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('DK-1', 'Słup stalowy'), ('DK-2', 'Brama przesuwna') RETURNING id, indek) " +
                "INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, id_mg_slin) " +
                "SELECT :o, CASE indek WHEN 'DK-1' THEN 2 ELSE 1 END, 'oferta', id FROM s UNION ALL SELECT :o, 3, 'Bez asortymentu', NULL",
                "o", offer);
            var panel = M1Shipped.Open("edendekm1", "OCR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, "M1BOCR01DEKLARACJA", false);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Everything up to and including the first semicolon is dropped, so the
                // comparisons start at the line kind.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                // The lines by their number, named by their item; a line with no item is left out.
                Assert.Equal(new[] { "p01;1;;Brama przesuwna;", "p01;2;;Słup stalowy;" }, lines.Where(l => l.StartsWith("p01;")));
                // Exactly one STR line carries the standard.
                Assert.Single(lines, l => l.StartsWith("STR;PN-EN ISO 1461;"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
            [Fact]
        public void Bocr01zlecenieSumsTheNotifiedWeightAndNamesTheCustomerContactAndTransport()
        {
            EdenHost.Connect();
            // One statement chains a net register ZL, a customer with its perso row and one
            // contact, offer 8 in that register for that perso row with transport code K, and the
            // link from offer to contact, then returns the offer's id.
            var offer = EdenHost.Scalar(
                "WITH r AS (INSERT INTO ocynk.oc_rejestry (rejestr, netto_brutto) VALUES ('ZL', 'N') RETURNING id), " +
                "k AS (INSERT INTO kontr (nazwa1, ulica, miejsce, kod, poczta, nip, nr_kontr) VALUES ('Stalbud', 'Kwiatowa 2', 'Gdańsk', '80-001', 'Gdańsk', '5550001111', '77') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "c AS (INSERT INTO kontr_os_kontakt (id_kontr, imie, nazwisko, tel_kom) SELECT id, 'Anna', 'Nowak', '600100200' FROM k RETURNING id), " +
                "o AS (INSERT INTO ocynk.oc_oferta (rok_kal, numer, id_oc_rejestry, data, data_wykonania, transport, id_kontr_perso) " +
                "SELECT 2034, 8, r.id, '2034-03-02', '2034-03-09', 'K', kp.id FROM r, kp RETURNING id), " +
                "x AS (INSERT INTO ocynk.oc_kontakt (id_oc_oferta, id_kontr_os_kontakt) SELECT o.id, c.id FROM o, c) " +
                "SELECT id FROM o");
            // Both lines share one item; Balustrada is number 2 (300 kg at 2.5) and Krata number 1
            // (1200 kg at 2.1), so the print must reorder them.
            EdenHost.Execute(
                "WITH s AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('ZL-1', 'Słup') RETURNING id) " +
                "INSERT INTO ocynk.oc_oferta_spec (id_oc_oferta, lporz, nazwa, id_mg_slin, ilosc_kg, cena, pobor_cynk) " +
                "SELECT :o, 2, 'Balustrada', id, 300, 2.5, 6 FROM s UNION ALL SELECT :o, 1, 'Krata', id, 1200, 2.1, 8 FROM s", "o", offer);
            var panel = M1Shipped.Open("edenzlecm1", "OCR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, "M1BOCR01ZLECENIE", false);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                // The order's number, register and year, its customer and contact, the transport by its code; the lines by
                // number, priced net as the register says, and their notified weight summed.
                foreach (var text in new[] { "STR;Zlecenie nr 8/ZL/2034;", "STR;Data planowanej produkcji 09.03.2034 r.;", "STR;Stalbud;",
                    "STR;NIP 5550001111 ( Nr. klienta 77 );", "STR;Anna Nowak;", "STR;600100200;", "STR;Transport Kurier;" })
                {
                    // Each header text must start exactly one line.
                    Assert.Single(lines, l => l.StartsWith(text));
                }
                // A heading p21, the p01 lines in number order with weights and prices to three
                // and two places, then a p02 total of 1200 + 300 = 1500.000.
                Assert.Equal(new[] { "p21;Lp.;;Produkt;Waga awizowana;Cena netto;", "p01;1;;Krata;1200.000;2.10;", "p01;2;;Balustrada;300.000;2.50;",
                    "p02;;;RAZEM;1500.000;;" }, lines.Where(l => l.StartsWith("p21;") || l.StartsWith("p01;") || l.StartsWith("p02;")));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
