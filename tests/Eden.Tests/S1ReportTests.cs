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
    /// <summary>Part 019's fixed asset reports, started by the shipped items of the S1 module form's asset register (TR01).</summary>
    [Collection("Eden")]
    public class S1ReportTests
    {
        /// <summary>
        /// The S1 module (period March 2026) and a logged-in user. The report form is opened from
        /// the module's form, whose session (rokKal, mcKal, rok) the reports read.
        /// </summary>
        internal static void LogInToS1(string login)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Ewa Środkowa", "S1#2026trwale");
            // The module's row ships at the month the database is loaded in: set to March 2026.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3, mc_startowy = 1 WHERE modul = 'S1'");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n, :idfirm, :stanowiska)",
                "n", "Spółdzielnia Testowa", "idfirm", "TST", "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "S1#2026trwale"), string.Join(" | ", EdenHost.Dialogs));
        }

        /// <summary>Logs in to S1 and opens the shipped module form MMS1 as its modules-form entry does, then the tab of its menu item.</summary>
        internal static MyControlPanel Open(string login, string menuItem, string panelName)
        {
            LogInToS1(login);
            var panel = EdenPanels.OpenModuleTab("MMMODS1", menuItem, panelName);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>
        /// Starts the shipped item (a7) under root by its own EdenControlsEventMethods handler with its
        /// ClickPar, as EdenPanels.Click does, without answering dialogs (the caller answers them).
        /// </summary>
        internal static void Start(System.Windows.Forms.Control root, string itemName)
        {
            var item = (IEdenClickable)EdenPanels.FindItem(root, itemName) ?? throw new InvalidOperationException("No item " + itemName);
            try
            {
                typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// The report that the panel's shipped RapGrid item names, run with the answers of its selection
        /// form (variables) from the module's form, as EdenHost.RunReport runs it.
        /// </summary>
        internal static MyPrinter RunReportOf(MyControlPanel panel, string itemName, string modul, IDictionary<string, object> variables)
        {
            var item = (IEdenClickable)EdenPanels.FindItem(panel, itemName);
            Assert.Equal("RapGrid", item?.ClickFun);
            return EdenHost.RunReport(item.ClickPar, modul: modul, dialogs: a => S1AlgorTests.Answering(a), variables: variables);
        }

        internal static List<string> AllLines(MyPrinter printer)
        {
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
        }

        [Fact]
        public void PlanamPrintsEachAssetsPlanWithDepreciationToThePlanEnd()
        {
            var panel = Open("edenplan", "MMS1TR01", "TR01");
            var kst = EdenHost.Scalar("INSERT INTO st_kst (kods, opis) VALUES ('491', 'Koparki') RETURNING id");
            var rodz = EdenHost.Scalar("INSERT INTO st_rodzs (kods, opis) VALUES ('S', 'Środek trwały') RETURNING id");
            var plan = 0L;
            foreach (var a in new[] { new object[] { "PL-001", "Koparka gąsienicowa", 12000m, 2400m }, new object[] { "PL-002", "Spycharka", 6000m, 1200m } })
            {
                var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, id_st_kst, id_st_rodzs) VALUES (:n, :naz, '4', :k, :r) RETURNING id",
                    "n", a[0], "naz", a[1], "k", kst, "r", rodz);
                plan = Convert.ToInt64(EdenHost.Scalar("INSERT INTO st_plan (id_st_stewi, typam, wartoscbz, wartoscbr, umorzbz, rok_gen, rok_end, mc_end) VALUES (:id, 'B', :w, 0, :u, 2026, 2030, 12) RETURNING id",
                    "id", id, "w", a[2], "u", a[3]));
                // A year's rate counts whole for the years before the plan's end year, by months (March: 3/12) in it.
                EdenHost.Execute("INSERT INTO st_plan_r (id_st_plan, rok, umorzenie, metld, stawka) VALUES (:p, 2026, :u, 'L', 20), (:p, 2027, :u, 'L', 20)",
                    "p", plan, "u", a[3]);
            }

            EdenHost.Dialogs.Clear();
            var printer = RunReportOf(panel, "TBTR01PLANAM", "S1", new Dictionary<string, object>
            {
                // The parameter form's answers: group totals, plan to March 2027, balance plan, all rows.
                ["kumulacja"] = "G", ["prrmm"] = "202703", ["typam"] = "B", ["analit"] = false, ["raty"] = false
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("PLANAM;STR;Plan amortyzacji;"));
            Assert.Contains("PLANAM;p02;;inwentarzowy;;;W;;2027;;2027;roczne do 202703;od 2027 do 202703;amort.;;", lines);
            // BO value and depreciation, the year's depreciation to March (2400 * 3/12) and the total to date (2400 + 600).
            Assert.Contains("PLANAM;p03;1;PL-001;Koparka gąsienicowa;491;S;L;12000;0;2400;600.00;3000.00;2030-12;20;", lines);
            Assert.Contains("PLANAM;p03;2;PL-002;Spycharka;491;S;L;6000;0;1200;300.00;1500.00;2030-12;20;", lines);
            Assert.Contains("PLANAM;p04;;;Razem 4;;;;18000;0;3600;900.00;4500.00;;", lines);
            Assert.Contains("PLANAM;p04;;;Ogółem;;;;18000;0;3600;900.00;4500.00;;", lines);
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void PodatekgruntTaxesLandByAreaAndBuildingsByValueWithMonthlyRates()
        {
            var panel = Open("edenpodatek", "MMS1TR01", "TR01");
            EdenHost.Execute("INSERT INTO st_kst (kods, opis) VALUES ('0', 'Grunty'), ('1', 'Budynki')");
            EdenHost.Execute(
                "INSERT INTO st_stewi (nrinw, nazwa, grupa, powie, stam2, pdsni, prpod) VALUES " +
                "('GR-001', 'Działka przy torach', '0', 1000, 1.19, 0, 0), " +
                "('BU-001', 'Hala magazynowa', '1', 0, 0, 500000, 2), " +
                "('BU-002', 'Wiata bez podatku', '1', 0, 0, 0, 0)");

            EdenHost.Dialogs.Clear();
            var printer = RunReportOf(panel, "TBTR01PODATEK", "S1", new Dictionary<string, object>
            {
                // The parameter form's answers: rows printed, period March 2026 from the period box.
                ["syntet"] = false, ["rokKala"] = 2026, ["mcKala"] = 3
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("PODATEKGRUNT;STR;Podatek od nieruchomości;"));
            // Land: area * rate per m²; buildings: value * rate %; the rate is a twelfth of the tax.
            Assert.Contains("PODATEKGRUNT;p03;1;GR-001;Działka przy torach;;;;;1000;1.19;1190.00;99.17;", lines);
            Assert.Contains("PODATEKGRUNT;p04;;Razem KŚT;Grunty;;;;;1000;1.19;1190.00;99.17;", lines);
            Assert.Contains("PODATEKGRUNT;p03;1;BU-001;Hala magazynowa;;;;;500000;2;10000;833.33;", lines);
            Assert.Contains("PODATEKGRUNT;p05;;Razem;;;;;;501000;;11190.00;932.50;", lines);
            Assert.DoesNotContain(lines, l => l.Contains("BU-002"));
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void PlanamRefusesAPlanEndThatIsNoMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('PL-013', 'Wózek', '7')");
            var panel = Open("edenplan13", "MMS1TR01", "TR01");
            EdenHost.Dialogs.Clear();

            var printer = RunReportOf(panel, "TBTR01PLANAM", "S1", new Dictionary<string, object>
            {
                ["kumulacja"] = "G", ["prrmm"] = "202713", ["typam"] = "B", ["analit"] = false, ["raty"] = false
            });

            // Stopped before its query, with no error: no header, no rows, no totals.
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            Assert.DoesNotContain(AllLines(printer), l => l.StartsWith("PLANAM;p0"));
            printer.MyForm.Dispose();
            panel.MyForm.Dispose();
        }
    }
}
