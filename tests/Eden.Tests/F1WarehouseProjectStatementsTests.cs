/*
 * Runs the warehouse statements from MR01 and the project statements from PRO00 over data each
 * test inserts, and compares the spooled lines with the expected ones. Id inserts a row and reads
 * back its id, which later inserts use as foreign keys. Run fills the parameter form with the
 * selection and any extra variables, runs the report item, asserts that no message appeared and
 * returns the report's data lines. Each test opens its panel only after its data is in and
 * disposes the panel's form at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 015's statements of warehouses and projects (Sikm01, SikProjekt), started by their items on the warehouse
    /// documents MR01 and the projects PRO00, each over its own parameter form's selection.
    /// </summary>
    [Collection("Eden")]
    public class F1WarehouseProjectStatementsTests
    {
        /// <summary>
        /// Appends RETURNING id, so the SQL must be one INSERT statement without a trailing
        /// semicolon; the name-value pairs bind its parameters.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string[] Run(MyControlPanel panel, string report, string selection, params object[] variables)
        {
            EdenHost.Dialogs.Clear();
            // The selection goes in as WarSelekt, a condition in SQL such as the date and project
            // filters below.
            var values = new Dictionary<string, object> { ["WarSelekt"] = selection };
            // Variables come as name, value pairs; an odd count makes variables[i + 1] read past
            // the end and throw.
            for (var i = 0; i < variables.Length; i += 2) values[(string)variables[i]] = variables[i + 1];
            var printer = EdenPanels.RunReportItem(panel, "F1R" + report, false, values);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Keeps page 1's lines of this report tagged p0 but not p01, so the expected arrays
            // hold only p02 detail rows and p03 totals.
            return printer.myImage.Spooler[1].Where(line => line.StartsWith(report + ";p0") && !line.StartsWith(report + ";p01")).ToArray();
        }

        [Fact]
        public void TheWarehouseStatementsListTheReceiptsIssuesShipmentsAndStocksOfTheSelection()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('S91', 'Stal')");
            var receipt = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('PZS', '1', 'Przyjęcie stali')");
            var issue = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('WZS', '2', 'Wydanie stali')");
            // Ties both document kinds to the warehouse and points SIKM01DOK and SIKM02DOK at PZS
            // and WZS; the delete runs first so each code ends with a single row.
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :p), (:m, :w); " +
                "DELETE FROM iksys.parametry WHERE kod IN ('SIKM01DOK', 'SIKM02DOK'); INSERT INTO iksys.parametry (kod, wartosc) VALUES ('SIKM01DOK', 'PZS'), ('SIKM02DOK', 'WZS')",
                "m", store, "p", receipt, "w", issue);
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kg')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('PRET12', 'Pręt 12', :j)", "j", unit);
            var customer = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('HUTA')"));
            // Two receipts and one issue; the April receipt lies outside the March selection, so
            // it must not reach any March total.
            foreach (var (kind, opera, date, number, quantity, price) in new[] { (receipt, "1", "2031-03-05", 1, 10m, 2.5m), (receipt, "1", "2031-04-02", 2, 4m, 3m), (issue, "2", "2031-03-20", 1, 3m, 2.5m) })
            {
                // Every document is booked in calendar month 3, April's too, so only its date sets
                // it apart in the selection.
                var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, data, numer, rok_kal, mc_kal) VALUES (:m, :d, :o, :t::date, :n, 2031, 3)",
                    "m", store, "d", kind, "o", opera, "t", date, "n", number);
                // cena0 is the cost the receipt and issue statements total; cena2 is the sale
                // price 4 SIKM07 uses: 3 × 4 = 12.00.
                EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc, cena0, cena2) VALUES (:v, :s, :o, :q, :c, 4)",
                    "v", document, "s", item, "o", opera, "q", quantity, "c", price);
                // Only the issue gets shipment 7 to HUTA, linked through wysylka_wz.
                if (kind == issue)
                {
                    var shipment = Id("INSERT INTO produkcja.wysylka (numer, rok_kal, datawys, opis, id_kontr_perso) VALUES (7, 2031, '2031-03-21', 'Pręty', :k)", "k", customer);
                    EdenHost.Execute("INSERT INTO produkcja.wysylka_wz (id_wysylka, id_mg_velsavik) VALUES (:w, :v)", "w", shipment, "v", document);
                }
            }
            var panel = M1Shipped.Open("edensikmr01", "MR01");
            // SIKM01 and SIKM02 take this date condition as their selection; SIKM08 selects the
            // warehouse and takes the stock date as its data variable, giving 10 − 3 = 7 kg at the
            // average 2.50, worth 17.50.
            var march = "velsavik.data >= '2031-03-01' AND velsavik.data <= '2031-03-31'";

            // The month's receipts and issues of the warehouse by the document kinds its parameter names, at cost.
            Assert.Equal(new[]
            {
                "SIKM01;p02;S91-Stal;PZS - Przyjęcie stali;25.00;",
                "SIKM01;p03;Razem S91-Stal;;25.00;", "SIKM01;p03;;Razem wszystkie magazyny;25.00;",
            }, Run(panel, "SIKM01", march));
            // Issues at cost: 3 kg × 2.50 = 7.50; SIKM01's 25.00 above is 10 kg × 2.50, without
            // April's 4 kg × 3.
            Assert.Equal(new[]
            {
                "SIKM02;p02;S91-Stal;WZS - Wydanie stali;7.50;",
                "SIKM02;p03;Razem S91-Stal;;7.50;", "SIKM02;p03;;Razem wszystkie magazyny;7.50;",
            }, Run(panel, "SIKM02", march));
            // The shipment with its issue document and the document's gross value at its sale prices.
            Assert.Equal(new[]
            {
                "SIKM07;p02;7;2031-03-21 00:00:00;HUTA;Pręty;;WZS/1/2031/3;12.00;", "SIKM07;p03;Wysyłka 7/2031;;;;;;12.00;", "SIKM07;p03;Razem;;;;;;12.00;",
            }, Run(panel, "SIKM07", "w.numer = 7 AND w.rok_kal = 2031"));
            // The stock at the month's end (April's receipt not yet in), its average price and value.
            Assert.Equal(new[]
            {
                "SIKM08;p02;S91;PRET12;Pręt 12;kg;2.50;7.000;17.50;0;", "SIKM08;p03;S91 Stal;;;;;7.000;17.50;0;", "SIKM08;p03;Razem;;;;;7.000;17.50;0;",
            }, Run(panel, "SIKM08", "mag.magazyn = 'S91'", "data", "2031-03-31"));
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void TheProjectStatementsListTheProjectsOrdersIssuesReturnsAndClosing()
        {
            // The project is number 5.1 of register SK in 2031, printed as 2031/SK/0005.1; its
            // status 100 and closing date are what SIKP03 lists.
            EdenHost.Connect();
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('SK')");
            var customer = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot) VALUES ('MOSTY')"));
            var project = Id("INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2, status, data_zamkniecia, kwota_zam, id_kontr_perso) " +
                "VALUES (:r, 2031, 5, 1, 100, '2031-06-30', 1500, :k)", "r", register, "k", customer);
            // The status is added to the shipped statuses' dictionary for this test (and removed).
            var statuses = Id("INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) SELECT id, '100', 'Zakończony' FROM firma_slownik WHERE kods = 'PROSTATUS' LIMIT 1");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('P91', 'Produkcja')");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('SRUBA8', 'Śruba M8', :j)", "j", unit);
            var kind = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('RWP', '2', 'Rozchód na projekt')");
            // One issue of 5 and one return entered as −2, both at price 2: SIKM04 lists 5 × 2 =
            // 10.00, SIKM05 and SIKM06 the return as 2 × 2 = 4.00.
            EdenHost.Execute("INSERT INTO produkcja.materialy (id_projekt, id_mg_slin, id_mg_jmiar, id_mg_magazyny, id_mg_dowody, data, osoba_odb, ilosc, cena0) VALUES " +
                "(:p, :s, :j, :m, :d, '2031-05-04', 'Nowak', 5, 2), (:p, :s, :j, :m, :d, '2031-05-20', 'Nowak', -2, 2)", "p", project, "s", item, "j", unit, "m", store, "d", kind);
            // The foreign order's line joins the own order 3/2031/ZW, confirmed by Kowal, to the
            // item.
            var order = Id("INSERT INTO mg_zam_obce (os_potwierdzajaca, id_projekt) VALUES ('Kowal', :p)", "p", project);
            var orderLine = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, id_mg_slin, id_mg_jmiar) VALUES (:o, :s, :j)", "o", order, "s", item, "j", unit);
            var own = Id("INSERT INTO mg_zam_wlasne (numer, rok_kal, data, d_rezerwacji, id_mg_zam_rejestry, id_projekt) VALUES (3, 2031, '2031-04-10', '2031-04-30', :r, :p)",
                "r", Id("INSERT INTO mg_zam_rejestry (rejestr) VALUES ('ZW')"), "p", project);
            // 4 at 10 gives SIKM03's value 40.00; ilosc_stan 1 is the 1.000 shown as done.
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, id_mg_zam_obce_poz, ilosc, cena0, ilosc_stan) VALUES (:w, :o, 4, 10, 1)", "w", own, "o", orderLine);
            var panel = M1Shipped.Open("edensikpro00", "PRO00");
            // The issue and return statements select by the materials' project, SIKM03 by the own
            // order's project and SIKP03 by the project's id.
            var mine = "m.id_projekt = " + project;

            // The project's own orders by the foreign order's line: who confirmed it, the order's number, dates, item,
            // quantity, value and what is done of it.
            Assert.Equal(new[]
            {
                "SIKM03;p02;2031/SK/0005.1;Kowal;3/2031/ZW;2031-04-10 00:00:00;2031-04-30 00:00:00;SRUBA8;Śruba M8;szt;4.000;10.0000;40.00;1.000;",
                "SIKM03;p03;2031/SK/0005.1;;;;;;;;;;40.00;0;", "SIKM03;p03;Razem;;;;;;;;;;40.00;0;",
            }, Run(panel, "SIKM03", "zw.id_projekt = " + project));
            // Issues (positive quantities) and returns (negative ones, shown positive), by project, or by warehouse in sum.
            Assert.Equal(new[]
            {
                "SIKM04;p02;2031/SK/0005.1;RWP;2031-05-04 00:00:00;Nowak;P91;SRUBA8;Śruba M8;szt;5.000;2.0000;10.00;",
                "SIKM04;p03;2031/SK/0005.1;;;;;;;;;;10.00;", "SIKM04;p03;Razem;;;;;;;;;;10.00;",
            }, Run(panel, "SIKM04", mine));
            // SIKM05 sums the returns by warehouse, so it has only total lines and no detail line.
            Assert.Equal(new[] { "SIKM05;p03;P91 Produkcja;;;;;;;;;;4.00;", "SIKM05;p03;Razem;;;;;;;;;;4.00;" }, Run(panel, "SIKM05", mine));
            Assert.Equal(new[]
            {
                "SIKM06;p02;2031/SK/0005.1;RWP;2031-05-20 00:00:00;Nowak;P91;SRUBA8;Śruba M8;szt;2.000;2.0000;4.00;",
                "SIKM06;p03;2031/SK/0005.1;;;;;;;;;;4.00;", "SIKM06;p03;Razem;;;;;;;;;;4.00;",
            }, Run(panel, "SIKM06", mine));
            // A closed project (status 100) with its status's name, customer, closing date and order value; the total under the value.
            Assert.Equal(new[] { "SIKP03;p02;2031/SK/0005.1;Zakończony;MOSTY;2031-06-30 00:00:00;1500.00;", "SIKP03;p03;Razem;;;;1500.00;" },
                Run(panel, "SIKP03", "p.id = " + project));
            panel.MyForm.Dispose();
            // Removes the status entry added above.
            EdenHost.Execute("DELETE FROM firma_slownik_poz WHERE id = :p", "p", statuses);
        }
    }
}
