/*
 * Runs five F1 reports through their report items on the shipped panels and compares the spooled
 * lines with exact expected text. The reports are the chart of accounts, the version 13 VAT-7
 * declaration, a posting document with its balance totals, a list of purchase-invoice lines, and
 * the list of correction notes. Each test logs in as a new user and inserts its own rows. It then
 * opens the panel, some with module year or month parameters, and runs the item, with a dictionary
 * of parameter values where the report takes them. Before comparing lines it checks that no dialog
 * was raised, and it disposes the printer's form at the end.
 */
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's reports started by their RapGrid items on the shipped F1 panels.</summary>
    [Collection("Eden")]
    public class F1ReportPanelPrintsTests
    {
        /// <summary>
        /// Each test passes its own login name, so each runs as a separate new user with the same
        /// firm details.
        /// </summary>
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Paula Wydrukowa", "Wyd#2026pF1", "Firma Wydruki", "Radom", "FWR", 1);

        /// <summary>
        /// Pages are ordered by their spooler key before their lines are joined, so the result
        /// reads in page order whatever the dictionary's order.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        [Fact]
        public void PlkontListsEveryAccountWithItsDescriptionInAccountOrder()
        {
            LogIn("edenplkontf1");
            // The table is emptied first so that only these two accounts print. They are inserted
            // as 201 before 100, so the expected order shows that the report sorts by account.
            EdenHost.Execute("DELETE FROM ks_plan_kont; INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2033, 0, '201', 'Rozrachunki z odbiorcami'), (2033, 0, '100', 'Kasa')");

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KF05", "KF05"), "F1RPLKONT", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = AllLines(printer);
            // Only the e01 detail lines are compared; headings and all other lines are ignored.
            Assert.Equal(new[] { "PLKONT;e01;100;Kasa;", "PLKONT;e01;201;Rozrachunki z odbiorcami;" }, lines.Where(l => l.StartsWith("PLKONT;e01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Vat713DrawsTheSecondPageOnceOnItsFirstPositionAndThePositionsAtTheirPlaces()
        {
            LogIn("edenvat713f1");
            // The layout (ks_vat7_dek) and the filled declaration (ks_vat7) are separate rows that
            // share version 13. Their positions line up by pozyc: 10, 20 and 30 in both.
            var dek = EdenHost.Scalar("INSERT INTO ks_vat7_dek (wersja) VALUES (13) RETURNING id");
            var vat7 = EdenHost.Scalar("INSERT INTO ks_vat7 (wersja, status) VALUES (13, 'N') RETURNING id");
            // An amount on page 1, then two on page 2 (one a yes-or-no pair answered no, moved by x_przes).
            EdenHost.Execute(
                "INSERT INTO ks_vat7_dek_poz (id_ks_vat7_dek, pozyc, strona, fontname, fontsize, fontstyle, x, y, wyrownanie, format, rodzaj_danych, x_przes) VALUES " +
                "(:d, 10, 1, 'Arial', 9, 0, 150, 80, 1, '### ##0.00', NULL, 0), (:d, 20, 2, 'Arial', 9, 0, 40, 60, 0, '', 'TEKST', 0), " +
                "(:d, 30, 2, 'Arial', 9, 0, 40, 100, 0, '', 'TAKNIE', 30)", "d", dek);
            // Position 10's value 77 goes through format '### ##0.00' and prints as ' 77.00'.
            // Position 30's '0' prints an X at x 40 plus x_przes 30, which gives 70.00 on the
            // second page.
            EdenHost.Execute("INSERT INTO ks_vat7_poz (id_ks_vat7, pozyc, wartosc, wartosc_pop) VALUES (:v, 10, '77', NULL), (:v, 20, 'Anna Nowak', NULL), (:v, 30, '0', NULL)", "v", vat7);
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");
            EdenPanels.SelectRow(panel, "id", vat7);

            var printer = EdenPanels.RunReportItem(panel, "F1RVAT713", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The pages are kept apart here, not flattened. This shows that each page starts with
            // its own background (vat, then vat1), and that page 2's background appears once
            // although two positions sit on it.
            var pages = printer.myImage.Spooler.OrderBy(p => p.Key).Select(p => p.Value.ToList()).ToList();
            Assert.Equal(2, pages.Count);
            Assert.Equal(new[] { "VAT713;EMF;0;0;210;297;vat;", "VAT713;STR; 77.00;Arial;9;0;0;0;0;150.00;80.00;0;1;" }, pages[0]);
            Assert.Equal(new[]
            {
                "VAT713;EMF;0;0;210;297;vat1;", "VAT713;STR;Anna Nowak;Arial;9;0;0;0;0;40.00;60.00;0;0;", "VAT713;STR;X;Arial;9;0;0;0;0;70.00;100.00;0;0;",
            }, pages[1]);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkr01druPrintsTheSelectedDocumentWithItsPostingsAndTheBalanceAndOffBalanceTotals()
        {
            LogIn("edenbkr01f1");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('PK') RETURNING id");
            var doc = EdenHost.Scalar("INSERT INTO ks_velsavik (rok, ksiegi, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, term_p, d_ksieg, koszty, status, osoba) " +
                "VALUES (2034, 0, 2034, 4, :sd, 7, 'PK/7', 'Przeksięgowanie', '2034-04-10', '2034-04-20', '2034-04-11', false, 1, 'Jan Księgowy') RETURNING id", "sd", sd);
            // A debit and a credit on the balance, a storno (opera 3) and a debit off the balance (poza_bil).
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, poza_bil) VALUES " +
                "(:d, 1, 1, '100', 250.00, 'PK/7', 'Kasa', '2034-04-10', false), (:d, 2, 2, '201', 250.00, 'PK/7', 'Odbiorca', '2034-04-10', false), " +
                "(:d, 3, 3, '100', 30.00, 'PK/7', 'Storno', '2034-04-10', false), (:d, 4, 1, '990', 40.00, 'PK/7', 'Pozabilans', '2034-04-10', true)", "d", doc);
            // The panel is opened at the document's calendar year and month 4, the period the
            // selected row belongs to.
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rokKal", (short)2034, ":mcKal", (short)4);
            EdenPanels.SelectRow(panel, "id", doc);

            var printer = EdenPanels.RunReportItem(panel, "F1RBKR01DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The balance Wn works out as 250 minus the 30 storno, giving 220, against Ma 250. The
            // off-balance 40 is summed on its own in the SUMA pozabil row, Wn 40.00 and Ma 0.00.
            var lines = AllLines(printer);
            // The document's line, then its postings in order; a storno (3) lowers the debit, the off-balance
            // posting counts apart; the posting date and person under them.
            Assert.Equal(new[]
            {
                "p03;PK;7;;PK/7;20.04.2034;Przeksięgowanie;Przeksięgowanie;N;1;10.04.2034;;0.0;0.0;",
                "p03;;;;PK/7;;Kasa;Kasa;1;1;10.04.2034;100;250.00;0;", "p03;;;;PK/7;;Odbiorca;Odbiorca;2;2;10.04.2034;201;0;250.00;",
                "p03;;;;PK/7;;Storno;Storno;3;3;10.04.2034;100;30.00;0;", "p03;;;;PK/7;;Pozabilans;Pozabilans;4;1;10.04.2034;990;40.00;0;",
                "p04;;;;;;;;;;;SUMA bil:;220.00;250.00;", "p04;;;;;;;;;;;SUMA pozabil:;40.00;0.00;",
                "p07;;;;;;;;;;;;Data księgowania:;Osoba;", "p07;;;;;;;;;;;;11.04.2034;Jan Księgowy;",
            }, lines.Where(l => l.StartsWith("BKR01DRU;p03;") || l.StartsWith("BKR01DRU;p04;") || l.StartsWith("BKR01DRU;p07;")).Select(l => l.Substring(9)));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RaportslaseztListsTheLinesOfTheChosenYearsInvoicesLeavingOutAnnulledOnes()
        {
            LogIn("edenslasezf1");
            // The party's nazwa1 and nazwa2 print together as one name field. Its NIP is what the
            // WarSelekt condition below filters on.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nazwa2, nip) VALUES ('Stalex', 'Stalex', 'SA', '5550001122') RETURNING id");
            var kp = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // Two invoices of 2035 (one annulled) and one of 2034, each with a line.
            foreach (var (lp, rok, anul, netto) in new[] { (4, 2035, false, 100.00m), (5, 2035, true, 200.00m), (9, 2034, false, 300.00m) })
            {
                // Each invoice's document number is 'FZ/' followed by its lp, and all three share
                // one document date. Only rok_fak and anul tell them apart.
                var faz = EdenHost.Scalar("INSERT INTO ks_faz (lp_fak, rok_fak, nr_dowodu, d_dowodu, id_kontr_perso, anul) VALUES (:lp, :r, 'FZ/' || :lp, '2035-02-03', :kp, :a) RETURNING id",
                    "lp", lp, "r", rok, "kp", kp, "a", anul);
                // Each line books the invoice's netto with VAT 23, quantity 2 and rate 1.0000,
                // between accounts 401 and 202. kwotaw equals netto, which is why the expected row
                // shows 100.00 twice.
                EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, k_netto, k_vat, ilosc, kurs, kwotaw, konto_wn, konto_ma) VALUES (:f, :n, 23.00, 2, 1.0000, :n, '401', '202')", "f", faz, "n", netto);
            }

            // WarSelekt limits the query to year 2035 and this party's NIP, which keeps out the
            // 2034 invoice. The annulled 2035 invoice passes that condition, so the report itself
            // has to leave it out.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02", ":rok", (short)2035), "F1RRAPORTSLASEZT", false,
                new Dictionary<string, object> { ["WarSelekt"] = "kf.rok_fak = 2035 AND k.nip = '5550001122'", ["nazwa_excel"] = false });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the 2035 invoice that is not annulled: its party, the line's amounts, quantity, rate and accounts, the invoice's number and date.
            Assert.Equal(new[] { "RAPORTSLASEZT;p01;Stalex SA;5550001122;100.00;100.00;23.00;2.000;1.0000;401;202;4 / 2035;FZ/4;03-02-2035;" },
                AllLines(printer).Where(l => l.StartsWith("RAPORTSLASEZT;p01;")));
            printer.MyForm.Dispose();
        }

        /// <summary>NOTAKORZEST, started from its item on ZR02 (no parameter form: its year combo's year is the module's), lists the
        /// correction notes of that year's invoices.</summary>
        [Fact]
        public void NotakorzestFromItsItemListsTheCorrectionNotesOfTheModulesYear()
        {
            LogIn("edennotakorf1");
            // The invoice carries only its lp, year and number. The note links to it through
            // id_ks_faz and is expected to print with lp 6 as the second field.
            var faz = EdenHost.Scalar("INSERT INTO ks_faz (lp_fak, rok_fak, nr_dowodu) VALUES (6, 2036, 'FZ/6') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_nota_kor (nr_noty, id_ks_faz, nip, d_noty, dotyczy) VALUES (3, :f, '5550001122', '2036-03-01', 'Cena')", "f", faz);

            // Both the module year and the calendar year are set to the invoice's year. WarSelekt
            // is empty, so no extra condition narrows the list.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02", ":rok", (short)2036, ":rokKal", (short)2036), "F1RNOTAKORZEST", false,
                new Dictionary<string, object> { ["WarSelekt"] = "" });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the row's start and a few fields are matched, so the line's other columns are
            // left free.
            Assert.Contains(AllLines(printer), l => l.StartsWith("NOTAKORZEST;p03;3;6;5550001122;") && l.Contains(";01.03.2036;") && l.Contains(";Cena;"));
            printer.MyForm.Dispose();
        }
    }
}
