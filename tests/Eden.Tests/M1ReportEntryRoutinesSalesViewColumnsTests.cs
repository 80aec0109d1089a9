/*
 * Seeds warehouse, sales and parking-meter rows through SQL, opens a shipped M1 tab as a given
 * login and runs a report from its tool strip item. Each test then checks the semicolon-separated
 * lines spooled to the report's printer. In every test Period writes the login's M1 period row
 * before M1Shipped.Open is called; the FASA01 tests also save the period into the form's views.
 * Fasa01ByIndexGroup is the shared setup of the index-group tests and returns the report's lines
 * to them. The finally blocks dispose the form and delete the seeded documents.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1 reports started from their shipped items (357_m1_reports.sql): the sales report FASA01, whose entry routine
    /// was lost, lists the month's sales lines from v_mg_obroty_analiza; the parking meters' takings WPLATPARZ reads each
    /// meter's place.
    /// </summary>
    [Collection("Eden")]
    public class M1ReportEntryRoutinesSalesViewColumnsTests
    {
        /// <summary>
        /// Every dialog the host recorded, joined with " | ", used as the failure message of the
        /// no-dialog asserts.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to an INSERT and converts the scalar to long, so the new row's id
        /// can be passed straight on as a parameter of the next insert.
        /// </summary>
        internal static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The user's M1 period, as the module's period combo keeps it.</summary>
        internal static void Period(string login, int year, int month) => EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = :u; " +
            "INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'M1', :r, :m, :r, :m, '1')", "u", login, "r", year, "m", month);

        /// <summary>Clicks the panel's report item and returns the lines its report window spooled.</summary>
        private static string[] Print(MyControlPanel panel, string item, string report)
        {
            // Cleared first, so the caller's dialog assert sees only what the click raised.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item);
            // The report window is found by the panel's name and the report's name joined with an
            // underscore; Single throws, and the test fails, if none or more than one control
            // matches.
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_" + report, true).Single();
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            // The spooled pages are ordered by key and their lines concatenated in that order.
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToArray();
        }

        [Fact]
        public void Fasa01StartedFromItsItemListsTheMonthsSalesByItem()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz147')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('SRU147', 'Sruba 147', :j, :v)", "j", unit, "v", vat);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M147', 'Magazyn')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ147', 'Wydanie', '2')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('F147', 'Faktury', 'N')");
            // The invoice and the issue below carry the same year, month and books as the period
            // set later, so the report's month includes them.
            var invoice = Id("INSERT INTO mg_sprzedaz (id_mg_rejestry, nr_faktury, netto_brutto, rok, mc, rok_kal, mc_kal, ksiegi, d_dowodu) " +
                "VALUES (:r, 1, 'N', 2032, 5, 2032, 5, 1, DATE '2032-05-10')", "r", register);
            var issue = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "VALUES (:f, :m, :k, '2', 1, DATE '2032-05-10', 2032, 5, 1, 2032, 5)", "f", invoice, "m", store, "k", kind);
            // A single line: quantity 4 at cena1 3 gives the value 12.00 checked below, and 4 ×
            // cena2 2.5 gives the 10 that the checked line ends with.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, nazwa2, id_mg_jmiar, id_sl_vat, ilosc, cena0, cena1, cena2) " +
                "VALUES (:d, 1, :s, '2', 'Sruba 147', :j, :v, 4, 2, 3, 2.5)", "d", issue, "s", item, "j", unit, "v", vat);
            // The period row is written before the tab is opened.
            Period("eden147fasa", 2032, 5);
            var panel = M1Shipped.Open("eden147fasa", "SR01");
            // The period as the module's period combo gives it, also where an earlier user's M1 form is still open.
            foreach (var (view, value) in new[] { (":rok", 2032), (":rokKal", 2032), (":mc", 5), (":mcKal", 5), (":ksiegi", 1) })
                panel.MyForm.SaveView(view, (short)value);
            try
            {
                EdenHost.Dialogs.Clear();
                // RunReportItem runs the item with WarSelekt set to empty, and
                // S1ReportTests.AllLines gathers the lines from the printer it returns.
                var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "M1FASA01", false, new System.Collections.Generic.Dictionary<string, object> { ["WarSelekt"] = "" }));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // Fields in order: index, name, unit, quantity 4.000, price 3, value 4 × 3 =
                // 12.00, then a field beginning with 10.
                Assert.Contains(lines, l => l.StartsWith("FASA01;p01;SRU147;Sruba 147;sz147;4.000;3;12.00;10"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Child rows go first: the issue's lines, then the issue, then the invoice it
                // refers to; the dictionary rows such as the unit, VAT rate and item remain.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_sprzedaz WHERE id = :f",
                    "d", issue, "f", invoice);
            }
        }

        /// <summary>
        /// FASA01 started from its item on a month of 2033's sales lines (index, name, quantity at 3.00 net, 2.50 cost), its
        /// items grouped by the index's first three characters (dl_indek1 6, dl_indek2 3): the lines it spooled.
        /// </summary>
        private static System.Collections.Generic.List<string> Fasa01ByIndexGroup(string login, int month, params (string indek, string nazwa, int ilosc)[] sold)
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz185')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M185', 'Magazyn')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ185', 'Wydanie', '2')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES ('F185', 'Faktury', 'N')");
            // make_date puts the invoice on the tenth of the requested month of 2033, so each
            // caller's month is used for both the document and the period.
            var invoice = Id("INSERT INTO mg_sprzedaz (id_mg_rejestry, nr_faktury, netto_brutto, rok, mc, rok_kal, mc_kal, ksiegi, d_dowodu) " +
                "VALUES (:r, 1, 'N', 2033, :m, 2033, :m, 1, make_date(2033, :m, 10))", "r", register, "m", month);
            var issue = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "VALUES (:f, :s, :k, '2', 1, make_date(2033, :m, 10), 2033, :m, 1, 2033, :m)", "f", invoice, "s", store, "k", kind, "m", month);
            // One item row per distinct index, named after its first tuple; a second tuple with
            // the same index, such as a return, reuses that item.
            var items = sold.Select(l => l.indek).Distinct().ToDictionary(i => i, i => Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES (:i, :n, :j, :v)",
                "i", i, "n", sold.First(l => l.indek == i).nazwa, "j", unit, "v", vat));
            var lp = 0;
            foreach (var (indek, nazwa, ilosc) in sold)
                EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, nazwa2, id_mg_jmiar, id_sl_vat, ilosc, cena0, cena1, cena2) " +
                    "VALUES (:d, :lp, :s, '2', :n, :j, :v, :q, 2, 3, 2.5)", "d", issue, "lp", ++lp, "s", items[indek], "n", nazwa, "j", unit, "v", vat, "q", ilosc);
            // The login's period is the same month of 2033 that the documents were given.
            Period(login, 2033, month);
            var panel = M1Shipped.Open(login, "SR01");
            foreach (var (view, value) in new[] { (":rok", 2033), (":rokKal", 2033), (":mc", month), (":mcKal", month), (":ksiegi", 1) })
                panel.MyForm.SaveView(view, (short)value);
            try
            {
                EdenHost.Dialogs.Clear();
                // dl_indek1 and dl_indek2 are passed as report parameters along with WarSelekt.
                var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "M1FASA01", false, new System.Collections.Generic.Dictionary<string, object>
                    { ["WarSelekt"] = "", ["dl_indek1"] = "6", ["dl_indek2"] = "3" }));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The return happens inside try, so the finally block still disposes the form and
                // deletes the documents before the caller inspects the lines.
                return lines;
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM mg_sprzedaz WHERE id = :f",
                    "d", issue, "f", invoice);
            }
        }

        [Fact]
        public void Fasa01PricesAnIndexGroupWhoseQuantityNetsToZeroAtZero()
        {
            // A group sold and taken back within the month (2 and -2) after one sold 4: its unit price is 0, not a division by zero.
            var lines = Fasa01ByIndexGroup("eden185zero", 7, ("G1A185", "Gwozdz 185", 4), ("G2B185", "Sruba 185", 2), ("G2B185", "Sruba 185", -2));
            // The p02 line is the group line, named by the three-character prefix G2B with its
            // item's name; quantity 2 + (−2) = 0 prints as 0.000 and its price and values as 0.
            Assert.Contains("FASA01;p02;G2B;Sruba 185;sz185;0.000;0;0.00;0.00;", lines);
        }

        [Fact]
        public void Fasa01ByIndexGroupPrintsEachItemWithItsOwnName()
        {
            var lines = Fasa01ByIndexGroup("eden185name", 8, ("G1A185", "Gwozdz 185", 4), ("G2B185", "Sruba 185", 2));
            // Only the first four fields of each p01 line are compared; each item line keeps its
            // full index and its own name, in the order given.
            Assert.Equal(new[] { "FASA01;p01;G1A185;Gwozdz 185;", "FASA01;p01;G2B185;Sruba 185;" },
                lines.Where(l => l.StartsWith("FASA01;p01;")).Select(l => string.Join(";", l.Split(';').Take(4)) + ";"));
        }

        [Fact]
        public void WplatparzStartedFromItsItemListsEachMetersPlace()
        {
            EdenHost.Connect();
            // One statement inserts a meter, a takings document for June 2032 and a single line
            // linking the two, with 150 taken, 148 and a difference of 2.
            EdenHost.Execute("WITH p AS (INSERT INTO mg_parkomaty (parkomat, lokalizacja) VALUES ('P147', 'Rynek') RETURNING id), " +
                "w AS (INSERT INTO mg_wpl_park (data, rok, mc, status) VALUES (DATE '2032-06-17', 2032, 6, false) RETURNING id) " +
                "INSERT INTO mg_wpl_park_spec (id_mg_wpl_park, id_mg_parkomaty, lporz, numer, kwota, kwota_b, roznica) SELECT w.id, p.id, 1, 'W1', 150, 148, 2 FROM w, p");
            // The period is the same year and month as the takings document.
            Period("eden147park", 2032, 6);
            var panel = M1Shipped.Open("eden147park", "SR06");
            try
            {
                // Started by clicking the item through Print, which finds the report window by
                // name and reads its printer's spool.
                var lines = Print(panel, "M1WPLATPARZ", "WPLATPARZ");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // Every meter is listed (those without takings at zero), so P147's number depends on the others.
                Assert.Contains(lines, line => System.Text.RegularExpressions.Regex.IsMatch(line, @"^WPLATPARZ;p01;\d+;P147;Rynek;150\.00;148\.00;2\.00;$"));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Spec lines go first, then the takings documents, deleted by year and month
                // because the seeding statement returns no id, then the meter.
                EdenHost.Execute("DELETE FROM mg_wpl_park_spec WHERE id_mg_parkomaty IN (SELECT id FROM mg_parkomaty WHERE parkomat = 'P147'); " +
                    "DELETE FROM mg_wpl_park WHERE rok = 2032 AND mc = 6; DELETE FROM mg_parkomaty WHERE parkomat = 'P147'");
            }
        }

        [Fact]
        public void WplatparzListsAMeterWithoutTakingsInThePeriodAtZero()
        {
            EdenHost.Connect();
            // The takings are dated in August, one month after the period set below.
            EdenHost.Execute("WITH p AS (INSERT INTO mg_parkomaty (parkomat, lokalizacja) VALUES ('P148', 'Planty') RETURNING id), " +
                "w AS (INSERT INTO mg_wpl_park (data, rok, mc, status) VALUES (DATE '2032-08-17', 2032, 8, false) RETURNING id) " +
                "INSERT INTO mg_wpl_park_spec (id_mg_wpl_park, id_mg_parkomaty, lporz, numer, kwota, kwota_b, roznica) SELECT w.id, p.id, 1, 'W1', 90, 90, 0 FROM w, p");
            // The period is July, so the meter has no takings in it.
            Period("eden148park", 2032, 7);
            var panel = M1Shipped.Open("eden148park", "SR06");
            try
            {
                var lines = Print(panel, "M1WPLATPARZ", "WPLATPARZ");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // Its takings are of August only: in July it stands at zero.
                Assert.Contains(lines, line => System.Text.RegularExpressions.Regex.IsMatch(line, @"^WPLATPARZ;p01;\d+;P148;Planty;0;0;;$"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_wpl_park_spec WHERE id_mg_parkomaty IN (SELECT id FROM mg_parkomaty WHERE parkomat = 'P148'); " +
                    "DELETE FROM mg_wpl_park WHERE rok = 2032 AND mc = 8; DELETE FROM mg_parkomaty WHERE parkomat = 'P148'");
            }
        }
    }
}
