/*
 * Checks that two M1 tables are filled by the panels: one test seeds a receipt and a count sheet
 * by SQL and runs M1ASNZCENAMI from MI02, and the other enters an inspection and its check through
 * nested specs below a vehicle and then reads the M1SITHARMUP report. Both tests create their rows
 * through EdenHost, open a shipped tab through M1Shipped, drive it, and then query the tables or
 * the printer's spool. Each test disposes its panel's form in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1's tables that nothing filled (348a, 348b): the stock cards follow a warehouse document's lines, so a priced
    /// count sheet takes its book stock from a receipt; a vehicle's inspection and its checks entered on PKPS09UB and
    /// PKPS09UBSPEC below the vehicle are scheduled by SITHARMUP.
    /// </summary>
    [Collection("Eden")]
    public class M1StockCardsInspectionChecksTests
    {
        /// <summary>
        /// Appends RETURNING id so each INSERT yields the new row's key; the key stays an object
        /// and is passed straight back as a bound parameter to later statements.
        /// </summary>
        private static object Id(string sql, params object[] nameValuePairs) => EdenHost.Scalar(sql + " RETURNING id", nameValuePairs);

        [Fact]
        public void PricedCountSheetTakesItsBookStockFromAReceiptOnTheStockCard()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            // Six hex characters of a fresh GUID make the store code and group name differ on each
            // run; the item index is built from the same value with a -B suffix.
            var grupa = "KM" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:g, 'Kartoteki')", "g", grupa);
            // The group's d_inw is 31 March of the current year, which is later than the receipt's
            // 10 February. roznice_dopisano is false, so the group has no posted differences.
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, id_mg_magazyny, d_inw, roznice_dopisano) VALUES (:g, :y, :m, make_date(:y, 3, 31), false)",
                "g", grupa, "y", year, "m", store);
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, 'Blacha')", "i", grupa + "-B");
            // 100 received in February at 4.00; 95 counted.
            var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, numer, data, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:m, '1', 1, make_date(:y, 2, 10), :y, 2, :y, 2, 1)",
                "m", store, "y", year);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin, ilosc, cena0) VALUES (:d, 1, '1', :s, 100, 4.00)", "d", receipt, "s", item);
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            // The sheet line counts 95 of the same item. The expected priced line pairs this
            // counted 95 with the receipt's 100 and its price of 4.00.
            EdenHost.Execute("INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, id_mg_slin, lporz, ilosc) VALUES (:a, :s, 1, 95)", "a", sheet, "s", item);
            var panel = M1Shipped.Open("edenkmg137", "MI02");
            try
            {
                // The MI02 year box and the saved :mc view value set the current year and month
                // before the routine runs, so the panel works on the same year as the group's rok.
                panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "MI02_rok").Text = year.ToString();
                panel.MyForm.SaveView(":mc", (short)DateTime.Now.Month);

                // Answers are used in order: "Yes" to the routine's question, then "OK" to two
                // messages. The returned text of all dialogs is both searched and used as the
                // failure message.
                var dialogs = M1Shipped.Run(panel, sheet, "M1ASNZCENAMI", "Yes", "OK", "OK");

                Assert.True(dialogs.Contains("Generowanie arkuszy dla grupy " + grupa + " zostało zakończone"), dialogs);
                // The float8 casts print 95.000 as 95 and 4.00 as 4. string_agg covers every
                // priced line of the group, so any extra line would add "; ..." and fail the
                // comparison.
                Assert.Equal("95|100|4", EdenHost.Scalar("SELECT string_agg(concat_ws('|', p.i_spisana::float8, p.i_kartotek::float8, p.cena::float8), '; ') " +
                    "FROM mg_asn_zc a JOIN mg_asn_zc_poz p ON p.id_mg_asn_zc = a.id WHERE a.id_mg_grupy_inw = :g", "g", group));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void InspectionAndItsCheckEnteredBelowAVehicleAreScheduledDone()
        {
            // Three chained CTEs create category S, a group under it, and a type under that group,
            // and then a machine of that type. Only the machine's id is returned.
            EdenHost.Connect();
            // A machine of the inspected category S.
            var machine = EdenHost.Scalar(
                "WITH k AS (INSERT INTO zallelor_slkatsprz (kods) VALUES ('S') RETURNING id), g AS (INSERT INTO zallelor_slgrsprz (id_zallelor_slkatsprz, kods) SELECT id, 'S' FROM k RETURNING id), " +
                "s AS (INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods) SELECT id, 'S' FROM g RETURNING id) " +
                "INSERT INTO zallelor_slurz (opis, nr_rejestracyjny, id_zallelor_slsprz) SELECT 'Dźwig', 'GD 1370', id FROM s RETURNING id");
            var vehicles = M1Shipped.Open("edenprzeg137", "PKPS09");
            try
            {
                // Opens the PKPS09UB spec below the machine's row on the PKPS09 tab.
                var inspections = M1Shipped.Spec(vehicles, machine, "M1PKPS09UB", "PKPS09UB");
                // AddAndSave returns the dialog text, which becomes the message for the next
                // assertion.
                var said = M1DictionariesRegistersTests.AddAndSave(inspections, "rodzaj", "S", "data_do", new DateTime(2037, 4, 20), "opis", "roczny");
                // The new inspection's key is looked up by its machine, because AddAndSave does
                // not return it.
                var inspection = EdenHost.Scalar("SELECT id FROM zallelor_ubezpieczenia WHERE id_zallelor_slurz = :m", "m", machine);
                Assert.True(inspection != null, said);
                var checks = M1Shipped.Spec(inspections, inspection, "M1PKPS09UBSPEC", "PKPS09UBSPEC");
                said = M1DictionariesRegistersTests.AddAndSave(checks, "parametry", "hamulce", "opis", "sprawne", "data_b", new DateTime(2037, 4, 18));
                // string_agg of lporz equals "1" only when exactly one check exists and it is
                // numbered 1.
                Assert.True("1".Equals(Convert.ToString(EdenHost.Scalar("SELECT string_agg(lporz::text, ',') FROM zallelor_ubezpieczenia_spec WHERE id_zallelor_ubezpieczenia = :u",
                    "u", inspection))), said);

                // Clearing the log keeps only the report's dialogs for the failure message below.
                EdenHost.Dialogs.Clear();
                var printer = M1Shipped.Report(vehicles, "M1SITHARMUP", new Dictionary<string, object> { ["a_rok"] = 2037, ["d_podpisy"] = false });
                // Pages are read in key order and flattened. Each line loses everything up to its
                // first ';', so "x;p01;1;..." becomes "p01;1;...".
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
                printer.MyForm.Dispose();
                // The expected row carries the machine's description, its registration number,
                // "Wykonany", and the inspection's description "roczny". It is looked for in the
                // report for 2037, the year of data_do.
                Assert.True(lines.Contains("p01;1;Dźwig;GD 1370;;;;Wykonany;;;;;;;;;roczny;;"), string.Join(" | ", EdenHost.Dialogs) + " / " + string.Join(" | ", lines));
            }
            finally
            {
                vehicles.MyForm.Dispose();
            }
        }
    }
}
