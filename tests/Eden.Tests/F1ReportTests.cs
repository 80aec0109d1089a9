/*
 * Six tests run five F1 finance and accounting reports inside Eden and compare their spooled lines
 * with exact expected rows. The reports are a bank statement print, the monthly tax book, the
 * analytic dictionaries list, the unpaid-invoice correction list (run once for VAT and once for
 * income tax), and the running-totals page. Each test logs in as a new user, inserts the rows the
 * report reads and opens the shipped panel. It runs the report item, with a dictionary of
 * parameter values where the report takes them, asserts that no dialog appeared and disposes the
 * printer's form. Lines are read across pages in page order. Most assertions filter them by the
 * section marker in their second field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's finance and accounting reports, run inside Eden as MyPrinter runs them.</summary>
    [Collection("Eden")]
    public class F1ReportTests
    {
        /// <summary>
        /// A distinct login per test gives each run its own user; the remaining arguments are the
        /// shared user and firm details.
        /// </summary>
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Fryderyk Finansowy", "Fin#2026sF1", "Firma Finansowa", "Tarnów", "FIN", 1);

        /// <summary>
        /// Ordering by the spooler's page key keeps multi-page output in print order before the
        /// pages' lines are joined into one list.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer)
        {
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
        }

        [Fact]
        public void Bkr05dru1aPrintsTheStatementsEntriesWithTheirPostingsAndTheBalances()
        {
            LogIn("edenbankf1");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods) VALUES ('PKO') RETURNING id");
            // The statement's kwota of 680 is the closing balance the print ends with, shown in
            // the p06 row 'Stan banku obecny'.
            var wyciag = EdenHost.Scalar("INSERT INTO ks_bank (id_sl_bank, nr_rap, data_od, data_do, kwota) VALUES (:b, 7, '2026-03-01', '2026-03-31', 680.00) RETURNING id", "b", bank);
            // BP and BW are counted separately in the footer, one of each here; any other kind
            // goes to 'Ilość inne', which stays 0.
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BP') RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BW') RETURNING id");
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot) VALUES ('Hurtex') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // The receipt carries a party and the payment has none, so only the first entry's
            // party field is filled.
            var wplata = EdenHost.Scalar(
                "INSERT INTO ks_bank_poz (id_ks_bank, pozrap, pozyc, d_dowodu, d_ksieg, id_sl_sd, ndowo, nr_dowodu, id_kontr_perso, opis, kwota) " +
                "VALUES (:w, 1, 1, '2026-03-05', '2026-03-06', :sd, 11, 'FV/3', :kp, 'zapłata za fakturę', 300.00) RETURNING id",
                "w", wyciag, "sd", bp, "kp", kope);
            var wyplata = EdenHost.Scalar(
                "INSERT INTO ks_bank_poz (id_ks_bank, pozrap, pozyc, d_dowodu, d_ksieg, id_sl_sd, ndowo, nr_dowodu, opis, kwota) " +
                "VALUES (:w, 2, 1, '2026-03-09', '2026-03-10', :sd, 12, 'PRZ/1', 'opłata', 120.00) RETURNING id",
                "w", wyciag, "sd", bw);
            // Each entry gets a balanced pair of postings, opera 1 then opera 2, for the same
            // amount. The person on a pair is the one printed in that entry's p09 row next to the
            // entry's booking date.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_ks_bank_poz, lporz, nr_dowodu, opera, konto, kwota, osoba) VALUES " +
                "(:p1, 1, 'FV/3', 1, '130', 300.00, 'Anna'), (:p1, 2, 'FV/3', 2, '201-1', 300.00, 'Anna'), " +
                "(:p2, 1, 'PRZ/1', 1, '402', 120.00, 'Jan'), (:p2, 2, 'PRZ/1', 2, '130', 120.00, 'Jan')",
                "p1", wplata, "p2", wyplata);

            var panel = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
            // Selecting the statement row makes the print cover this statement alone.
            EdenPanels.SelectRow(panel, "id", wyciag);

            var printer = EdenPanels.RunReportItem(panel, "F1KR05DRU1A", false);

            // The footer's SUMA of 800.00 on both sides matches previous 500 plus receipts 300 on
            // one side, and payments 120 plus closing 680 on the other.
            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The heading joins the bank code and the statement number. The next line prints both
            // period dates as day.month.year.
            Assert.Contains("BKR05DRU1A;STR;WYCIĄG BANKOWY PKO NR:7;Verdana;11;1;0;0;0;73.5;20;0;", lines);
            Assert.Contains("BKR05DRU1A;STR;za okres od 01.03.2026 do 31.03.2026;Verdana;10;1;0;0;0;67;25;0;", lines);
            // Each entry (receipt BP, payment BW, its party in capitals), its postings (Wn by
            // opera 1, Ma by opera 2), and once they are all printed the booking date and person.
            Assert.Equal(new[]
            {
                "BKR05DRU1A;p03;1;05.03.2026;BP;11;FV/3;HURTEX;ZAPŁATA ZA FAKTURĘ;;300.00;0;",
                "BKR05DRU1A;p04;;;1;;FV/3;130;;1;300.00;0;",
                "BKR05DRU1A;p04;;;2;;FV/3;;201-1;2;0;300.00;",
                "BKR05DRU1A;p09;;;;;;;;;Data księgowania;Osoba;",
                "BKR05DRU1A;p09;;;;;;;;;06.03.2026;Anna;",
                "BKR05DRU1A;p03;2;09.03.2026;BW;12;PRZ/1;;OPŁATA;;0;120.00;",
                "BKR05DRU1A;p04;;;1;;PRZ/1;402;;1;120.00;0;",
                "BKR05DRU1A;p04;;;2;;PRZ/1;;130;2;0;120.00;",
                "BKR05DRU1A;p09;;;;;;;;;Data księgowania;Osoba;",
                "BKR05DRU1A;p09;;;;;;;;;10.03.2026;Jan;",
                // Turnover 300 in, 120 out; the previous balance is the closing 680 less the turnover.
                "BKR05DRU1A;p05;Podpis;;Sporządził;;;Sprawdził;Obroty;;300.00;120.00;",
                "BKR05DRU1A;p05;;;;;;;;Stan banku poprzedni;;500.00;-----------------;",
                "BKR05DRU1A;p06;Ilość. BP: 1;;;;;;Stan banku obecny;;-----------------;680.00;",
                "BKR05DRU1A;p06;Ilość. BW: 1;;Ilość inne: 0;;;Podpis;SUMA;;800.00;800.00;",
            }, lines.Where(l => new[] { "p03", "p04", "p05", "p06", "p09" }.Contains(l.Split(';')[1])));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KpirmcTotalsTheTaxBookByMonthOfThePeriodLeavingOutTheStocktake()
        {
            LogIn("edenkpirf1");
            // January has income 1000 plus 50 side income, giving 1050, and purchases 400 with 20
            // side costs. February has wages 300 plus 100, giving 400. The 'Remanent początkowy'
            // row with 9999 would swell February's purchases if it were counted.
            EdenHost.Execute(
                "INSERT INTO ksiega (rok, mc, opis, towary_uslugi, poz_przychody, przychod, zakup, uboczne, wynagrodzenia, poz_wydatki, wydatki, koszty_badania_rozwoj) VALUES " +
                "(2026, 1, 'sprzedaż', 1000.00, 50.00, 1050.00, 0, 0, 0, 0, 0, 0), " +
                "(2026, 1, 'zakup', 0, 0, 0, 400.00, 20.00, 0, 0, 0, 0), " +
                "(2026, 2, 'płace', 0, 0, 0, 0, 0, 300.00, 100.00, 400.00, 0), " +
                "(2026, 2, 'Remanent początkowy', 0, 0, 0, 9999.00, 0, 0, 0, 0, 0), " +
                "(2026, 4, 'po okresie', 777.00, 0, 777.00, 0, 0, 0, 0, 0, 0)");

            // The period runs from arok/amc to brok/bmc, January to March. March has no rows, and
            // the expected output holds only two month rows, so a month without entries prints no
            // row.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10"), "F1KPIRMC", false, new Dictionary<string, object>
            {
                ["arok"] = 2026, ["amc"] = 1, ["brok"] = 2026, ["bmc"] = 3, ["rokKala"] = 2026, ["mcKala"] = 1, ["rokKalb"] = 2026, ["mcKalb"] = 3
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("KPIRMC;STR;Księga Przychodów i Rozchodów;Verdana;11;1;0;0;0;104.5;20;0;", lines);
            // One row per month of January..March (the stocktake row and April left out), then
            // the period's totals; the month's name (field 3) is in the program's language.
            Assert.Equal(new[]
            {
                "KPIRMC;p01;1;;1000.00;50.00;1050.00;400.00;20.00;0.00;0.00;0.00;0.00;;",
                "KPIRMC;p01;2;;0.00;0.00;0.00;0.00;0.00;300.00;100.00;400.00;0.00;;",
                "KPIRMC;p02;;Razem:;1000.00;50.00;1050.00;400.00;20.00;300.00;100.00;400.00;0.00;;",
            }, lines.Where(l => l.StartsWith("KPIRMC;p0")).Select(l => l.StartsWith("KPIRMC;p01;") ? string.Join(";", l.Split(';').Select((f, n) => n == 3 ? "" : f)) : l));
            // No other field of the expected January row holds 2026, so the blanked field is the
            // one that carries the year.
            Assert.Contains(lines, l => l.StartsWith("KPIRMC;p01;1;") && l.Contains("2026"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Analityki1ListsEachAnalyticDictionaryWithItsPositionsNumbered()
        {
            LogIn("edenanalf1");
            // Dictionary numbers are stored as text ('2', '10', '7'). The expected order 2, 7, 10
            // shows they are sorted as numbers, not as text. 'Pusta' has no positions but is still
            // listed.
            var dzialy = EdenHost.Scalar("INSERT INTO sl_anal (analityka, opis) VALUES ('2', 'Działy') RETURNING id");
            var zlecenia = EdenHost.Scalar("INSERT INTO sl_anal (analityka, opis) VALUES ('10', 'Zlecenia') RETURNING id");
            EdenHost.Execute("INSERT INTO sl_anal (analityka, opis) VALUES ('7', 'Pusta')");
            // The first code is stored with surrounding spaces so the output shows them removed.
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis) VALUES (:d, ' D1 ', 'Dział pierwszy'), (:d, 'D2', 'Dział drugi'), (:z, 'Z9', 'Zlecenie dziewiąte')",
                "d", dzialy, "z", zlecenia);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ANAL", "F1ANAL"), "F1ANALITYKI1", false, new Dictionary<string, object>());

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the start of the title line is matched, so its font and position fields are
            // left free.
            Assert.Contains(lines, l => l.StartsWith("ANALITYKI1;STR;Analityki;"));
            // Dictionaries by number, each followed by its positions (codes trimmed), which are
            // numbered anew in each dictionary.
            Assert.Equal(new[]
            {
                "ANALITYKI1;p03;1;2;;;Działy;",
                "ANALITYKI1;p04;;;1;D1;Dział pierwszy;",
                "ANALITYKI1;p04;;;2;D2;Dział drugi;",
                "ANALITYKI1;p03;2;7;;;Pusta;",
                "ANALITYKI1;p03;3;10;;;Zlecenia;",
                "ANALITYKI1;p04;;;1;Z9;Zlecenie dziewiąte;",
            }, lines.Where(l => l.StartsWith("ANALITYKI1;p03;") || l.StartsWith("ANALITYKI1;p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RozrachvatListsTheOverdueUnpaidInvoicesWithTheirUnpaidNetAndVat()
        {
            LogIn("edenrozvatf1");
            // Setting nazwa_kontr_roz to 'kon.skrot' matches the expected output, where the
            // party's short name heads the party block and ends each row.
            EdenHost.Execute("UPDATE firma SET nazwa_kontr_roz = 'kon.skrot'");
            // The sales document kind is tied to VAT register S. The register's rows below map its
            // odd column to account 700 and its even column to account 222.
            var fs = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, rej_vat) VALUES ('FS', 2026, 'S') RETURNING id");
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nip) VALUES ('Hurtex', '5260001122') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // The sales register: net in the odd column (account 700), VAT in the even one (222).
            EdenHost.Execute("INSERT INTO ks_dekvat_poz (rej_vat, kolum, op_wm, kwzor) VALUES ('S', '1', 'mm', '700'), ('S', '2', 'mm', '222')");
            // Invoice FS/1 (1230 gross: 1000 net, 230 VAT), 230 of it paid; FS/2 not overdue yet.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, ndowo, rok, mc, konto, opera, kwota) VALUES " +
                "(:sd, 1, 2026, 1, '201-1', 1, 1230.00), (:sd, 1, 2026, 1, '700', 2, 1000.00), (:sd, 1, 2026, 1, '222', 2, 230.00)",
                "sd", fs);
            // The invoice is booked on Wn (opera 1) with a payment term. A payment of 230 on Ma,
            // with no document kind or term, carries the same document number, which leaves 1230
            // minus 230, or 1000, unpaid. The second invoice is expected to be absent from the
            // output.
            EdenHost.Execute(
                "INSERT INTO ks_rozrachunki (id_sl_sd, ndowo, rok, mc, rok_kal, mc_kal, konto, nr_dowodu, d_dowodu, term_p, opera, kwota, id_kontr_perso, nal_zob, kontr_prac) VALUES " +
                "(:sd, 1, 2026, 1, 2026, 1, '201-1', 'FS/1', '2026-01-10', '2026-01-24', 1, 1230.00, :kp, 'N', 'K'), " +
                "(NULL, NULL, 2026, 2, 2026, 2, '201-1', 'FS/1', '2026-02-05', NULL, 2, 230.00, :kp, 'N', 'K'), " +
                "(:sd, 2, 2026, 9, 2026, 9, '201-1', 'FS/2', '2026-09-01', '2026-09-15', 1, 500.00, :kp, 'N', 'K')",
                "sd", fs, "kp", kope);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ROZRACH", "F1ROZRACH"), "F1ROZRACHVAT", false, new Dictionary<string, object>
            {
                // Receivables, current, VAT correction (not income tax), as of 30 September 2026.
                ["n_z"] = "N", ["a_b"] = "B", ["b_pd"] = false, ["data"] = new DateTime(2026, 9, 30), ["roka"] = 2026, ["mca"] = 9, ["rokKala"] = 2026, ["mcKala"] = 9
            });

            var lines = AllLines(printer);
            // The split works as 1000 × 1000/1230 = 813.008 and 1000 × 230/1230 = 186.992, rounded
            // to 813.01 and 186.99. The p02 total repeats the single invoice's figures.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("ROZRACHVAT;STR;Zestawienie faktur niezapłaconych do korekty VAT;"));
            // FS/1 only: 263 days from its date, 249 past its term; of the 1000 unpaid, the net
            // and VAT parts in the invoice's proportion (1000 * 1000/1230, 1000 * 230/1230).
            Assert.Equal(new[]
            {
                "ROZRACHVAT;p03;Hurtex;;;;;;;;;;;;;;",
                "ROZRACHVAT;p01;201-1;FS/1;FS;1;2026;1;2026-01-10 00:00:00;2026-01-24 00:00:00;263;249;1230.00;1000.00;813.01;186.99;Hurtex;",
                "ROZRACHVAT;p02;;;;;;;;;;;1230.00;1000.00;813.01;186.99;",
            }, lines.Where(l => l.StartsWith("ROZRACHVAT;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RozrachvatListsPayablesPastTheIncomeTaxTermsOfThirtyDays()
        {
            LogIn("edenrozpdf1");
            EdenHost.Execute("UPDATE firma SET nazwa_kontr_roz = 'kon.skrot'");
            var fz = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, rej_vat) VALUES ('FZ', 2026, 'Z') RETURNING id");
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot) VALUES ('Dostawex') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // Purchase register Z maps the net to account 300 and the VAT to account 221, so the
            // 615 splits exactly into 500 and 115.
            EdenHost.Execute("INSERT INTO ks_dekvat_poz (rej_vat, kolum, op_wm, kwzor) VALUES ('Z', '1', 'mw', '300'), ('Z', '2', 'mw', '221')");
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, ndowo, rok, mc, konto, opera, kwota) VALUES " +
                "(:sd, 7, 2026, 6, '202-1', 2, 615.00), (:sd, 7, 2026, 6, '300', 1, 500.00), (:sd, 7, 2026, 6, '221', 1, 115.00)",
                "sd", fz);
            // FZ/7 is 35 days past its term; FZ/8 only 19, under the income tax's 30.
            EdenHost.Execute(
                "INSERT INTO ks_rozrachunki (id_sl_sd, ndowo, rok, mc, rok_kal, mc_kal, konto, nr_dowodu, d_dowodu, term_p, opera, kwota, id_kontr_perso, nal_zob, kontr_prac) VALUES " +
                "(:sd, 7, 2026, 6, 2026, 6, '202-1', 'FZ/7', '2026-06-01', '2026-06-15', 2, 615.00, :kp, 'Z', 'K'), " +
                "(:sd, 8, 2026, 6, 2026, 6, '202-1', 'FZ/8', '2026-06-10', '2026-07-01', 2, 100.00, :kp, 'Z', 'K')",
                "sd", fz, "kp", kope);

            // n_z set to Z picks payables, which matches nal_zob on both rows. b_pd true picks the
            // income-tax variant, whose heading ends in PD rather than VAT.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ROZRACH", "F1ROZRACH"), "F1ROZRACHVAT", false, new Dictionary<string, object>
            {
                ["n_z"] = "Z", ["a_b"] = "B", ["b_pd"] = true, ["data"] = new DateTime(2026, 7, 20), ["roka"] = 2026, ["mca"] = 7, ["rokKala"] = 2026, ["mcKala"] = 7
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("ROZRACHVAT;STR;Zestawienie faktur niezapłaconych do korekty PD;"));
            // The 49 days count from the invoice's document date and the 35 from its term, both to
            // the report date. Nothing is paid, so the unpaid amount equals the whole 615.
            Assert.Equal(new[]
            {
                "ROZRACHVAT;p03;Dostawex;;;;;;;;;;;;;;",
                "ROZRACHVAT;p01;202-1;FZ/7;FZ;7;2026;6;2026-06-01 00:00:00;2026-06-15 00:00:00;49;35;615.00;615.00;500.00;115.00;Dostawex;",
                "ROZRACHVAT;p02;;;;;;;;;;;615.00;615.00;500.00;115.00;",
            }, lines.Where(l => l.StartsWith("ROZRACHVAT;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void StrczasowePrintsThePageFootersTotalsUnderTheAmountsOfTheCarriedOverLine()
        {
            LogIn("edenstrczf1");

            // The report runs with an empty parameter dictionary and no rows inserted by this
            // test, so every amount in the three lines is 0.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ROZRACH", "F1ROZRACH"), "F1RSTRCZASOWE", false, new Dictionary<string, object>());

            // Its query stops at ROZSELECT's lost routine 90 (README, F1 reports), so no row is
            // drawn; the page's head and its footer (A92) are. The footer's page and running
            // totals sit in the same six label cells and nine amount cells as the head's carried
            // over line, each under its own heading.
            var lines = AllLines(printer);
            // The three rows are compared in order, so the carried-over line has to come before
            // the page total and the running total.
            Assert.Equal(new[]
            {
                "STRCZASOWE;p16;z przeniesienia;;;;;;0;0;0;0;0;0;0;0;0;",
                "STRCZASOWE;p16;razem strona;;;;;;0;0;0;0;0;0;0;0;0;",
                "STRCZASOWE;p16;razem narast.;;;;;;0;0;0;0;0;0;0;0;0;",
            }, lines.Where(l => l.StartsWith("STRCZASOWE;p16;")));
            printer.MyForm.Dispose();
        }
    }
}
