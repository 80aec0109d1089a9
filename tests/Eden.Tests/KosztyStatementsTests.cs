using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 007's firms' statements, started from the Koszty form's ledger turnovers tab (KOSZTYOBROTY).</summary>
    [Collection("Eden")]
    public class KosztyStatementsTests
    {
        /// <summary>A user of module F1 whose working month is rok/mc, logged in, and the turnovers tab opened.</summary>
        private static MyControlPanel OpenTurnovers(string login, int rok, int mc)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Jan Kosztowy", "F1#2028stat");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'F1', :r, :m, :r, :m, '0')", "u", login, "r", rok, "m", mc);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "F1#2028stat"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();
            return panel;
        }

        private static List<string> Print(MyControlPanel panel, string item, Dictionary<string, object> variables)
        {
            var printer = EdenPanels.RunReportItem(panel, item, false, variables);
            var lines = S1ReportTests.AllLines(printer);
            if (printer.MyForm != panel.MyForm)
            {
                printer.MyForm.Dispose();
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return lines;
        }

        /// <summary>The report's rows and totals (p03, p04) with a non-zero amount, as label;amounts.</summary>
        private static IEnumerable<string> Amounts(List<string> lines, string report)
        {
            return lines.Where(l => l.StartsWith(report + ";p03;") || l.StartsWith(report + ";p04;"))
                .Select(l => string.Join(";", l.Split(';').Skip(2).Take(l.Split(';').Length - 3)))
                .Where(l => l.Split(';').Skip(1).Any(v => v != "0" && v != ""));
        }

        [Fact]
        public void KosztydzvinPrintsTheCostsToTheMonthOrOfTheMonth()
        {
            var panel = OpenTurnovers("edendzvin", 2028, 2);
            // The ledger of 2028 (no other test's year): depreciation in January and February, pay and its correction in February, March left out.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2028, 1, '40101', '', 100, 0), (2028, 2, '40001', '', 50, 0), " +
                "(2028, 2, '43101', '', 1000, 10), (2028, 3, '43101', '', 999, 0), (2028, 1, '64901', '', 0, 30), (2028, 2, '64902', '', 0, 20)");
            var period = new Dictionary<string, object> { ["rokKala"] = 2028, ["mcKala"] = 2, ["arok"] = 2028, ["amc"] = 2 };

            var n = Print(panel, "KOSZTYKOSZTYDZVIN", new Dictionary<string, object>(period) { ["arodz"] = "N" });
            var m = Print(panel, "KOSZTYKOSZTYDZVIN", new Dictionary<string, object>(period) { ["arodz"] = "M" });

            // To February (N: balances s, the 649 credit turnover n) and February alone (M: h, m); March left out.
            Assert.Contains(n, l => l.StartsWith("KOSZTYDZVIN;STR;Koszty działalności - narastająco;"));
            Assert.Equal(new[] { "Amortyzacja;150", "Wynagrodzenia;990", "Koszty rozl. w czasie;50", "Razem koszty;1190" }, Amounts(n, "KOSZTYDZVIN"));
            Assert.Contains(m, l => l.StartsWith("KOSZTYDZVIN;STR;Koszty działalności - miesięcznie;"));
            Assert.Equal(new[] { "Amortyzacja;50", "Wynagrodzenia;990", "Koszty rozl. w czasie;20", "Razem koszty;1060" }, Amounts(m, "KOSZTYDZVIN"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ZestawprzuszPrintsEachBranchsIncomeOfTheMonthAndToTheMonth()
        {
            var panel = OpenTurnovers("edenprzusz", 2029, 3);
            // The ledger of 2029: rental income of Katowice (7001) and Bielsko-Biała (7002) in January to
            // March, the canteen (bufet: 730 less 731) in March.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2029, 1, '70010101', '', 0, 100), (2029, 3, '70010102', '', 0, 40), " +
                "(2029, 2, '70020101', '', 0, 70), (2029, 3, '70020101', '', 0, 5), (2029, 3, '730', '', 0, 300), (2029, 3, '731', '', 200, 0)");

            var lines = Print(panel, "KOSZTYZESTAWPRZUSZ", new Dictionary<string, object> { ["rokKala"] = 2029, ["mcKala"] = 3, ["arok"] = 2029, ["amc"] = 3 });

            // Each branch's month and to the month (Bielsko-Biała's month was its cumulative amount), and their total.
            Assert.Equal(new[] { "Par. 075 - wynajem;40;140;5;75;0;0;45;215", "Bufet;100;100;0;0;0;0;100;100", "Razem;140;240;5;75;0;0;145;315" },
                Amounts(lines, "ZESTAWPRZUSZ"));
            panel.MyForm.Dispose();
        }

        /// <summary>Payroll lists K901 (department Kefirek Północ, second in order) and K902 (Kefirek Południe, first) of the department dictionary DZIAŁ, made once; their ids.</summary>
        private static object[] Departments()
        {
            if (EdenHost.Scalar("SELECT id FROM ka_slownik_poz WHERE kods = 'K901'") == null)
            {
                var dzial = EdenHost.Scalar("SELECT min(id) FROM ka_slownik WHERE kods = 'DZIAŁ'");
                dzial = dzial is DBNull ? EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('DZIAŁ') RETURNING id") : dzial;
                EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis, parametr) VALUES (:s, 'K901', 'Kefirek Północ', '2'), (:s, 'K902', 'Kefirek Południe', '1')", "s", dzial);
                EdenHost.Execute("INSERT INTO pl_listy (nr_listy) VALUES ('K901'), ('K902')");
            }
            return new[] { EdenHost.Scalar("SELECT id FROM pl_listy WHERE nr_listy = 'K901'"), EdenHost.Scalar("SELECT id FROM pl_listy WHERE nr_listy = 'K902'") };
        }

        /// <summary>A payroll archive row of list l: year, month, contract kind, overtime minutes at 50 % and 100 %, its pay, nominal minutes.</summary>
        private static void Overtime(object l, int rok, int mc, string rodzaj, int min50, int min100, decimal pay, int nominal)
        {
            EdenHost.Execute("INSERT INTO pl_bparch (id_pl_listy, rok, mc, rodzaj_um, dane3, w_zmienne2, czas_nom) VALUES (:l, :r, :m, :k, ARRAY[0, 0, 0, 0, 0, :a, :b]::numeric[], ARRAY[0, 0, 0, :p, 0, 0]::numeric[], ARRAY[0, :n]::numeric[])",
                "l", l, "r", rok, "m", mc, "k", rodzaj, "a", min50, "b", min100, "p", pay, "n", nominal);
        }

        [Fact]
        public void KefnadgodzinyPrintsEachDepartmentsOvertimeAndItsCostOfTheMonth()
        {
            var panel = OpenTurnovers("edenkefnad", 2032, 3);
            var lists = Departments();
            // March 2032: two employees of K901 (10 h and 5 h at 50 %, 2 h at 100 %), one of K902; a contract of another kind and February left out.
            Overtime(lists[0], 2032, 3, "P", 600, 120, 400, 9600);
            Overtime(lists[0], 2032, 3, "P", 300, 0, 150, 9600);
            Overtime(lists[1], 2032, 3, "P", 60, 0, 50, 9600);
            Overtime(lists[1], 2032, 3, "Z", 6000, 0, 5000, 9600);
            Overtime(lists[1], 2032, 2, "P", 6000, 0, 5000, 9600);

            var lines = Print(panel, "KOSZTYKEFNADGODZINY", new Dictionary<string, object> { ["rokKala"] = 2032, ["mcKala"] = 3 });

            // Hours (minutes / 60), pay, the firm's cost (pay + 18.28 %), full-time equivalents (hours / nominal 160 h, up) and per equivalent; by the departments' order.
            Assert.Equal(new[] { "1;Kefirek Południe;1.00;0.00;1.00;50;59.14;1;50;59", "2;Kefirek Północ;15.00;2.00;17.00;550;650.54;1;550;651", ";Razem;16.00;2.00;18.00;600;709.68;;;" },
                Amounts(lines, "KEFNADGODZINY"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KefnadgodrokPrintsEachDepartmentsMonthsWithTheirTotalAndAverage()
        {
            var panel = OpenTurnovers("edenkefrok", 2033, 1);
            var lists = Departments();
            // 2033: K901 in January and February, K902 in January.
            Overtime(lists[0], 2033, 1, "P", 600, 0, 100, 9600);
            Overtime(lists[0], 2033, 2, "P", 1200, 60, 250, 9600);
            Overtime(lists[1], 2033, 1, "P", 120, 0, 30, 9600);

            var lines = Print(panel, "KOSZTYKEFNADGODROK", new Dictionary<string, object> { ["rokKala"] = 2033, ["mcKala"] = 1, ["kef"] = "" });

            // Each department (in the departments' order, named below its rows) by month with its total and
            // average a month (whole numbers); then all departments by month and their sum.
            Assert.Equal(new[] { "1;2.00;0.00;2.00;30;35.61", "Kefirek Południe", "Razem;2.00;0.00;2.00;30;35.61", "Średnia;2;0;2;30;35",
                "1;10.00;0.00;10.00;100;118.71", "2;20.00;1.00;21.00;250;296.78", "Kefirek Północ", "Razem;30.00;1.00;31.00;350;415.49", "Średnia;15;0;15;175;207",
                "Kefirki razem", "1;12.00;0.00;12.00;130;154.32", "2;20.00;1.00;21.00;250;296.78", ";32.00;1.00;33.00;380;451.10" },
                lines.Where(l => l.StartsWith("KEFNADGODROK;p03;") || l.StartsWith("KEFNADGODROK;p04;") || l.StartsWith("KEFNADGODROK;STR;Kefir"))
                    .Select(l => l.Contains(";STR;") ? l.Split(';')[2] : string.Join(";", l.Split(';').Skip(2).Take(6))));
            // The list number asked for (kef) keeps the lists it begins.
            var k901 = Print(panel, "KOSZTYKEFNADGODROK", new Dictionary<string, object> { ["rokKala"] = 2033, ["mcKala"] = 1, ["kef"] = "K901" });
            Assert.Equal(new[] { "Kefirek Północ", "Kefirki razem" }, k901.Where(l => l.StartsWith("KEFNADGODROK;STR;Kefir")).Select(l => l.Split(';')[2]));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KefrotacjarokPrintsEachDepartmentsLeaversByMonthAgainstItsDecemberStaff()
        {
            var panel = OpenTurnovers("edenkefrot", 2034, 1);
            var lists = Departments();
            // 2034: of K901's engagements, one ended in March after years of work, one in March after a week
            // (shorter than the 30 days asked for); two in December's payroll.
            foreach (var c in new[] { new object[] { "2020-01-01", "2034-03-15", 3 }, new object[] { "2034-03-01", "2034-03-07", 3 }, new object[] { "2020-01-01", null, 12 }, new object[] { "2021-01-01", null, 12 } })
            {
                var u = EdenHost.Scalar("INSERT INTO ka_umowy (d_start, d_end) VALUES (:s::date, :e::date) RETURNING id", "s", c[0], "e", c[1]);
                EdenHost.Execute("INSERT INTO pl_bparch (id_pl_listy, id_ka_umowy, rok, mc, is_angaz) VALUES (:l, :u, 2034, :m, true)", "l", lists[0], "u", u, "m", c[2]);
            }

            var lines = Print(panel, "KOSZTYKEFROTACJAROK", new Dictionary<string, object> { ["rokKala"] = 2034, ["mcKala"] = 1, ["czaspracy"] = "30" });

            // One leaver in March of two in December: 50 %.
            Assert.Equal(new[] { "Kefirek Północ;0;0;1;0;0;0;0;0;0;0;0;0;1;2;50", "Razem;0;0;1;0;0;0;0;0;0;0;0;0;1;2;50" }, Amounts(lines, "KEFROTACJAROK"));
            panel.MyForm.Dispose();
        }
    }
}
