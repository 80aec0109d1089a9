/*
 * Two tests each insert their own rows, open a shipped panel, select a row and run one item, then
 * check what that item left behind. The first test reads the lines the report item spools for an
 * invoice. The second test reads the set numbers a click writes into projects. Both connect first
 * and clear the recorded dialogs just before the action, so the assertions see only what the item
 * raised. Each test disposes its form at the end.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The invoice header and the production panels' set numbering written from their callers, each run from its shipped item.</summary>
    [Collection("Eden")]
    public class ServerFunctionInvoiceSetNumberTests
    {
        [Fact]
        public void FasnotaksPrintsTheInvoicesHeaderFromMgFakturaNaglowek9AndItsLines()
        {
            EdenHost.Connect();
            // One statement builds the sale and everything it points to through chained CTEs. The
            // header values below trace back to these rows: number 7 comes from nr_faktury, the
            // date from d_dowodu (not the document's 2026-03-08), the buyer from kontr, and the
            // payment method from mg_spzap.opis.
            var sale = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (nazwa1, ulica, kod, poczta, nip, nr_kontr) VALUES ('Hurtownia Nota', 'Długa 5', '80-003', 'Gdańsk', '5830004455', 'K-9') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "r AS (INSERT INTO mg_rejestry (rejestr, i_egzemplarzy) VALUES ('NK', 1) RETURNING id), " +
                "z AS (INSERT INTO mg_spzap (spzap, opis) VALUES ('P', 'przelew') RETURNING id) " +
                "INSERT INTO mg_sprzedaz (id_mg_rejestry, id_mg_spzap, id_kontr_perso, netto_brutto, rok, mc, rok_kal, mc_kal, rodzaj, nr_faktury, d_dowodu, typ, osoba) " +
                "SELECT r.id, z.id, kp.id, 'N', 2026, 3, 2026, 3, 'NK', 7, '2026-03-09', 'N', 'Anna Księgowa' FROM r, z, kp RETURNING id");
            // mg_lp_fas ties each of the two document lines to the sale with its lporz. The second
            // line prints 2 × 12.25 = 24.50, and the total 45.50 + 24.50 = 70.00 is the amount
            // written out in words in the e01 line.
            EdenHost.Execute(
                "WITH d AS (INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, data) VALUES (:s, 31, '2026-03-08') RETURNING id), " +
                "j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), v AS (INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23) RETURNING id), " +
                "sl AS (INSERT INTO mg_slin (indek, nazwa) VALUES ('NOTA1', 'Odsetki') RETURNING id), " +
                "p AS (INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa, ilosc, ilosc_przel, cena1, cena2) " +
                "SELECT d.id, x.lp, sl.id, j.id, v.id, x.nazwa, x.il, x.il, x.cena, x.cena FROM d, j, v, sl, (VALUES (1, 'Odsetki za zwłokę', 1, 45.50), (2, 'Koszty upomnienia', 2, 12.25)) x (lp, nazwa, il, cena) RETURNING id, id_mg_velsavik, lporz) " +
                "INSERT INTO mg_lp_fas (id_mg_sprzedaz, id_mg_velsavik, id_mg_velsavik_pozycje, lporz) SELECT :s, id_mg_velsavik, id, lporz FROM p", "s", sale);
            var panel = M1Shipped.Open("edennota", "SR01");
            EdenPanels.SelectRow(panel, "id", sale);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1FASNOTAKS", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler pages are ordered by key before they are flattened, so the lines come out in
            // page order.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The header's number, date, buyer and payment method; the lines (quantity times price) and their total in words.
            Assert.Contains("FASNOTAKS;STR;NOTA KSIĘGOWA Nr 7;Verdana;11;1;0;0;0;81.5;25;0;", lines);
            Assert.Contains("FASNOTAKS;STR;, dnia 2026-03-09;Verdana;10;0;0;0;0;210;10;0;1;", lines);
            // In this filter && binds tighter than ||, so the blank-line and Wystawca exclusions
            // apply only to n01 lines. Every p01 and e01 line is kept, and Assert.Equal also
            // checks their order.
            Assert.Equal(new[]
            {
                "FASNOTAKS;n01;Odbiorca:;Hurtownia Nota;", "FASNOTAKS;n01;;80-003 Gdańsk Długa 5;",
                "FASNOTAKS;p01;45.50;Odsetki za zwłokę;;", "FASNOTAKS;p01;24.50;Koszty upomnienia;;",
                "FASNOTAKS;e01;Słownie:;siedemdziesiąt złotych;", "FASNOTAKS;e01;Sposób zapłaty:;przelew;",
            }, lines.Where(l => l.StartsWith("FASNOTAKS;n01;") && l != "FASNOTAKS;n01;;;" && !l.Contains("Wystawca") || l.StartsWith("FASNOTAKS;p01;") || l.StartsWith("FASNOTAKS;e01;")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpro11akomGivesTheSelectedProjectsTheNextSetNumber()
        {
            EdenHost.Connect();
            // This is read before the projects are inserted, and coalesce turns an empty table
            // into 0, so the expected number is then 1.
            var numbers = EdenHost.Scalar("SELECT coalesce(max(komplet), 0) FROM produkcja.wiazki_projekt");
            long Project(string nr) => Convert.ToInt64(EdenHost.Scalar("INSERT INTO produkcja.wiazki_projekt (nr_projekt, nr_projekt2, nr_klient) VALUES (:n, '1', 'KL-KOM') RETURNING id", "n", nr));
            long first = Project("KOM1"), second = Project("KOM2"), third = Project("KOM3");
            var panel = M1Shipped.Open("edenwiazkom", "PRO11B");
            EdenPanels.SelectRow(panel, "id", first);
            var row = panel.ControlPanelController.Find("id", first);
            // The range is taken relative to the found row; as the assertion shows, the first two
            // projects end up selected and the third does not.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(row + 1, row + 2), true);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "M1BPRO11BKOM", "Yes");

            Assert.Contains("Czy nadać numer kompletu dla zaznaczonych rekordów?", string.Join(" | ", EdenHost.Dialogs));
            // The first two (selected) share the table's next set number; the third stays out of any set.
            var next = Convert.ToInt32(numbers) + 1;
            // string_agg in nr_projekt order lists KOM1, KOM2, KOM3, with an unset komplet shown
            // as empty text. With a prior maximum of 4, the result reads "5|5|".
            Assert.Equal(next + "|" + next + "|", EdenHost.Scalar("SELECT string_agg(coalesce(komplet::text, ''), '|' ORDER BY nr_projekt) FROM produkcja.wiazki_projekt WHERE id IN (:a, :b, :c)",
                "a", first, "b", second, "c", third));
            panel.MyForm.Dispose();
        }
    }
}
