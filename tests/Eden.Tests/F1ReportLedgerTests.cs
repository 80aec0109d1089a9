using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's journal, settlement and currency reports, run as MyPrinter runs them.</summary>
    [Collection("Eden")]
    public class F1ReportLedgerTests
    {
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Leon Księgowy", "Ksi#2026lF1", "Firma Dziennik", "Radom", "FDZ", 1);

        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        private static object Sd(string sd) => EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES (:sd) RETURNING id", "sd", sd);

        [Fact]
        public void DziennikizestTotalsTheJournalsByMonthForTheBranch()
        {
            LogIn("edendziennf1");
            // The branch code K (iksys.v_firma.idoddz) names the base "Kraków" and runs the single-database query.
            EdenHost.Execute("UPDATE iksys.nf_cnf SET idoddz = 'K' WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            var pk = Sd("PK");
            var bo = Sd("BO");
            // Month 1: Wn 100 and a Wn storno 10, Ma 90 on the balance, Wn 5 off it; month 2: Ma 40 and
            // a Ma storno 4. Left out: an opening balance BO, month 3 (after mca 2), books 1, no journal number.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, rok, ksiegi, mc, lp_dz, opera, kwota, poza_bil) VALUES " +
                "(:pk, 2033, 0, 1, 11, 1, 100.00, false), (:pk, 2033, 0, 1, 12, 3, 10.00, false), (:pk, 2033, 0, 1, 13, 2, 90.00, false), " +
                "(:pk, 2033, 0, 1, 14, 1, 5.00, true), (:pk, 2033, 0, 2, 1500, 2, 40.00, false), (:pk, 2033, 0, 2, 1502, 4, 4.00, false), " +
                "(:bo, 2033, 0, 1, 1, 1, 700.00, false), (:pk, 2033, 0, 3, 20, 1, 60.00, false), (:pk, 2033, 1, 1, 30, 1, 80.00, false), " +
                "(:pk, 2033, 0, 1, NULL, 1, 50.00, false)", "pk", pk, "bo", bo);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1DEKRET", "F1DEKRET"), "F1DZIENNIKIZEST", false, new Dictionary<string, object>
            {
                ["roka"] = 2033, ["mca"] = 2, ["ksiegia"] = 0, ["rokKala"] = 2033, ["mcKala"] = 2
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("DZIENNIKIZEST;STR;Zestawienie zbiorcze dzienników;Verdana;11;1;0;0;0;69;20;0;", lines);
            // Per month (in no set order) its first and last journal number, balance Wn and Ma net
            // of stornos, off-balance Wn and Ma; then the whole.
            var rows = lines.Where(l => l.StartsWith("DZIENNIKIZEST;p01;")).Select(l => l.Substring(18)).ToList();
            Assert.Equal(new[] { "2033;Kraków;1;11;14;90.00;90.00;5.00;0.0;", "2033;Kraków;2;1500;1502;0.0;36.00;0.0;0.0;" },
                rows.Take(2).OrderBy(l => l, StringComparer.Ordinal));
            Assert.Equal(new[] { "2033;Kraków;;;;90.00;126.00;5.00;0.0;" }, rows.Skip(2));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Currency ledgers of year rok: 200-1 EUR, opening Wn 100 (430 PLN), month 1 Ma 20, month 2
        /// Wn 10 and Ma 5; 200-2 USD, month 2 Ma 50 (200 PLN); month 3 (after mca 2) left out.
        /// </summary>
        private static void ZoiswalData(int rok)
        {
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (:rok, 0, '200', 'Rozrachunki walutowe')", "rok", rok);
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var usd = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('USD') RETURNING id");
            var z1 = EdenHost.Scalar("INSERT INTO ks_zszw (rok, ksiegi, konto, id_ks_waluta) VALUES (:rok, 0, '200-1', :w) RETURNING id", "rok", rok, "w", eur);
            var z2 = EdenHost.Scalar("INSERT INTO ks_zszw (rok, ksiegi, konto, id_ks_waluta) VALUES (:rok, 0, '200-2', :w) RETURNING id", "rok", rok, "w", usd);
            EdenHost.Execute(
                "INSERT INTO ks_zszw_m (id_ks_zszw, mc, rodz, wn, ma, wnw, maw) VALUES " +
                "(:z1, 0, 'B', 430.00, 0, 100.00, 0), (:z1, 1, 'M', 0, 86.00, 0, 20.00), (:z1, 2, 'M', 43.00, 21.50, 10.00, 5.00), " +
                "(:z2, 2, 'M', 0, 200.00, 0, 50.00), (:z2, 3, 'M', 999.00, 0, 250.00, 0)", "z1", z1, "z2", z2);
        }

        [Fact]
        public void ZoiswalListsEachCurrencyAccountsTurnoverInTheCurrencyAndInPln()
        {
            LogIn("edenzoiswalf1");
            ZoiswalData(2034);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZW", "F1ZSZW"), "F1ZOISWAL", false, new Dictionary<string, object>
            {
                ["roka"] = 2034, ["mca"] = 2, ["ksiegia"] = 0, ["rokKala"] = 2034, ["mcKala"] = 2
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("ZOISWAL;STR;Walutowe zestawienie obrotów i sald ;Verdana;11;1;0;0;0;99;20;0;", lines);
            // Per account and currency (p01: opening, month, to date and balance Wn/Ma in the
            // currency) its PLN row (p02); then the synthetic account 200 per currency, the PLN
            // whole, and each currency's total.
            Assert.Equal(new[]
            {
                "p01;200-1;;EUR;100.00;0.00;10.00;5.00;10.00;25.00;85.00;0;", "p02;;;PLN;430.00;0.00;43.00;21.50;43.00;107.50;365.50;0;",
                "p01;200-2;;USD;0;0;0.00;50.00;0.00;50.00;0;50.00;", "p02;;;PLN;0;0;0.00;200.00;0.00;200.00;0;200.00;",
                "p01;200;Rozrachunki walutowe;EUR;100.00;0.00;10.00;5.00;10.00;25.00;85.00;0;", "p02;;;PLN;430.00;0.00;43.00;21.50;43.00;107.50;365.50;0;",
                "p01;200;Rozrachunki walutowe;USD;0;0;0.00;50.00;0.00;50.00;0;50.00;", "p02;;;PLN;0;0;0.00;200.00;0.00;200.00;0;200.00;",
                "p02;;;PLN;430.00;0.00;43.00;221.50;43.00;307.50;365.50;200.00;",
                "p01;;Razem;EUR;100.00;0.00;10.00;5.00;10.00;25.00;85.00;0;", "p02;;;PLN;430.00;0.00;43.00;21.50;43.00;107.50;365.50;0;",
                "p01;;Razem;USD;0;0;0.00;50.00;0.00;50.00;0;50.00;", "p02;;;PLN;0;0;0.00;200.00;0.00;200.00;0;200.00;",
                "p02;;;PLN;430.00;0.00;43.00;221.50;43.00;307.50;365.50;200.00;",
            }, lines.Where(l => l.StartsWith("ZOISWAL;p01;") || l.StartsWith("ZOISWAL;p02;")).Select(l => l.Substring(8)));
            // The balance line in the style the script names (DruP(this, px, ...)).
            Assert.Contains("ZOISWAL;P02;;;;;;;;;;165.50;;", lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZoiswalInItsSecondVersionCountsTheOpeningBalanceIntoTheTurnoverToDate()
        {
            LogIn("edenzoisw1f1");
            ZoiswalData(2035);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZW", "F1ZSZW"), "F1ZOISWAL", false, new Dictionary<string, object>
            {
                ["roka"] = 2035, ["mca"] = 2, ["ksiegia"] = 0, ["rokKala"] = 2035, ["mcKala"] = 2, ["wersja1"] = true
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("ZOISWAL;p21;Konto;Nazwa konta;Sym.;Bilans;otwarcia;Obroty;m-ca;Obroty;narast.+ BO;Saldo;;", lines);
            // To date: 200-1 EUR Wn 100 + 10, PLN 430 + 43; the balances as before.
            Assert.Equal(new[]
            {
                "p01;200-1;;EUR;100.00;0.00;10.00;5.00;110.00;25.00;85.00;0;", "p02;;;PLN;430.00;0.00;43.00;21.50;473.00;107.50;365.50;0;",
                "p01;200-2;;USD;0;0;0.00;50.00;0.00;50.00;0;50.00;", "p02;;;PLN;0;0;0.00;200.00;0.00;200.00;0;200.00;",
            }, lines.Where(l => l.StartsWith("ZOISWAL;p01;200-") || l.StartsWith("ZOISWAL;p02;")).Take(4).Select(l => l.Substring(8)));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// The shipped demands panel FR05 (ks_wezwanie, emptied first: no other test uses it) with the
        /// shipped template's parts between its markers (##WEZWANIE1, ##WEZWANIE2, ##) beside
        /// Eden.exe, a bank account, no share capital (no KRS footer), the demands added, the module's
        /// calendar month.
        /// </summary>
        private static MyControlPanel OpenDemands(Action demands)
        {
            EdenHost.Execute("DELETE FROM ks_wezwanie_poz; DELETE FROM ks_wezwanie");
            EdenHost.Execute("UPDATE firma SET nazwa_kontr_roz = 'kon.skrot'");
            EdenHost.Execute("UPDATE iksys.nf_cnf SET kapital = 0 WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            EdenHost.Execute("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('A1', 'Bank Pierwszy', '12', '34567890', '1234567890123456')");
            demands();
            return F1AlgorTests.OpenPanel("MMF1FR05", "FR05", ":rokKal", (short)2034, ":mcKal", (short)5);
        }

        /// <summary>A demand numer to the firm skrot (NIP nip) of the invoices given as SQL rows (nr, date, term, text, amount, days, interest).</summary>
        private static object Demand(string numer, string skrot, string nip, string invoices)
        {
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nip) VALUES (:s, :s || ' SA', :nip) RETURNING id", "s", skrot, "nip", nip);
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var wezw = EdenHost.Scalar("INSERT INTO ks_wezwanie (numer, data, zlepr, id_kontr_perso) VALUES (:n, '2034-05-10', 'K', :kp) RETURNING id", "n", numer, "kp", kope);
            EdenHost.Execute("INSERT INTO ks_wezwanie_poz (id_ks_wezwanie, nr_dowodu, d_dowodu, term_p, opis, kwota, dni_zwloki, k_odsetek, konto) " +
                "SELECT :w, x.*, '201' FROM (VALUES " + invoices + ") x", "w", wezw);
            return wezw;
        }

        [Fact]
        public void Bfr05dru0PrintsEachPartysDemandWithItsInvoicesTotalInWordsAndTheTemplatesText()
        {
            LogIn("edenwezwf1");
            object wezw = null;
            var panel = OpenDemands(() => wezw = Demand("W/1", "Dłużnik", "1110002233",
                "('FS/1', '2034-03-01'::date, '2034-03-15'::date, 'towar', 1000.00, 56, 12.50), ('FS/2', '2034-04-01', '2034-04-15', 'usługa', 230.00, 25, 1.20)"));
            EdenPanels.SelectRow(panel, "id", wezw);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1FR05DRU0", false);

            var lines = AllLines(printer);
            // The invoices (in no set order within the party), their total with the interest, the
            // total in words, the firm's first bank account, and the template's second part drawn
            // with its fields (person, phone, account) given; the footer's firm lines (no KRS or capital here) last.
            Assert.Equal(new[]
            {
                "p01;1;FS/1;2034-03-01 00:00:00;2034-03-15 00:00:00;towar;1000.00;56;12.50;",
                "p01;1;FS/2;2034-04-01 00:00:00;2034-04-15 00:00:00;usługa;230.00;25;1.20;",
            }, lines.Where(l => l.StartsWith("BFR05DRU0;p01;")).Select(l => "p01;1;" + l.Substring(16)).OrderBy(l => l, StringComparer.Ordinal));
            Assert.Equal(new[]
            {
                "p03;;;;;;;;;", "p02;;;;;Razem;1230.00;;13.70;", "e03;;Słownie :;jeden tysiąc dwieście trzydzieści złotych;",
                "k02;;Rachunek bankowy;Bank Pierwszy  12 3456 7890 1234 5678 9012 3456;", "RTF;5;0;185;5;RTF2;RTF2_POLA;RTF20;0;0;", "m01;", "m01;;", "m01;;",
            }, lines.Where(l => !l.StartsWith("BFR05DRU0;p01;") && !l.StartsWith("BFR05DRU0;EMP;")).Select(l => l.Substring(10)));
            var rtf2 = System.Text.Encoding.ASCII.GetString(printer.myImage.SpoolStream["RTF2"].ToArray());
            Assert.Contains("na rachunek <<numer>>", rtf2);
            Assert.DoesNotContain("<<telefon>>", rtf2);
            Assert.Equal(new object[] { "", "", "Bank Pierwszy  12 3456 7890 1234 5678 9012 3456" }, printer.myImage.SpoolVariant["RTF20"]);
            Assert.Contains("Razem kwota faktur 1 230.00", Assert.Single(EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }
    }
}
