/*
 * Checks the order-number search on the PRR06 shipments panel and on the PRR08 returns panel. The
 * test empties the shipment tables and builds two orders of 2026, each with one package that
 * travels on shipment 1 or 2 and comes back on return 1 or 2. It also adds a 2025 shipment 3 that
 * carries nothing. It then types the year and the search text into the tool strips and compares
 * the lporz values listed. The finally block truncates the same tables and removes the two orders
 * and their packages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shipments to the galvanizing plant (PRR06) and their returns (PRR08) found by an order's number typed on their tool strips.</summary>
    [Collection("Eden")]
    public class M1GratingShipmentSearchTests
    {
        /// <summary>Types the text into the tool strip's field (its text-changed rule, A05, runs).</summary>
        private static void Type(MyControlPanel panel, string name, string text)
        {
            // Finds the one tool-strip item with exactly that name across all strips; Single
            // throws on none or on duplicates. The text is set inside WithAnswers, so any dialog
            // raised by the item's change rule is answered.
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).Text = text);
        }

        private static string Ids(MyControlPanel panel)
        {
            var c = panel.ControlPanelController;
            // Reads lporz from every loaded row, sorts the values as strings and joins them with
            // spaces, so the result does not depend on the grid's row order. An empty grid gives
            // "".
            return string.Join(" ", Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, "lporz"))).OrderBy(x => x));
        }

        [Fact]
        public void Prr06AndPrr08FindTheShipmentsAndReturnsCarryingAnOrdersPackagesInTheYear()
        {
            EdenHost.Connect();
            // Truncating first leaves only this test's rows, so the expected lists below are
            // exact.
            EdenHost.Execute("TRUNCATE kraty.kr_wysylki, kraty.kr_wysylki_kontr, kraty.kr_wysylki_palety, kraty.kr_wysylki_spec, kraty.kr_wysylki_powrot");
            // Orders 601/1 and 602/1 of 2026, each with a package sent on its own shipment (1, 2) and returned (1, 2); shipment 3 is of 2025.
            EdenHost.Execute(
                "WITH z AS (INSERT INTO kraty.kr_zlec (rok_kal, nr_zlec, nr_podzlec) VALUES (2026, 601, 1), (2026, 602, 1) RETURNING id, nr_zlec), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT 1, id FROM z RETURNING id, id_kr_zlec), " +
                "w AS (INSERT INTO kraty.kr_wysylki (lporz, rok_kal, ocynkownia) VALUES (1, 2026, true), (2, 2026, true), (3, 2025, true) RETURNING id, lporz), " +
                "r AS (INSERT INTO kraty.kr_wysylki_powrot (lporz, rok_kal) VALUES (1, 2026), (2, 2026) RETURNING id, lporz), " +
                "wk AS (INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) SELECT id, lporz FROM w WHERE lporz < 3 RETURNING id, lporz), " +
                "wp AS (INSERT INTO kraty.kr_wysylki_palety (id_kr_wysylki_kontr, lporz) SELECT id, lporz FROM wk RETURNING id, lporz) " +
                "INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki_palety, id_kr_wysylki_powrot, id_kr_paczki) " +
                "SELECT wp.id, r.id, p.id FROM p JOIN z ON z.id = p.id_kr_zlec JOIN wp ON wp.lporz = z.nr_zlec - 600 JOIN r ON r.lporz = wp.lporz");
            // The spec rows join each package to the pallet and the return whose lporz equals its
            // order number minus 600. Order 601 therefore rides shipment 1 and return 1, and order
            // 602 rides shipment 2 and return 2. Shipment 3 gets no pallet.
            var shipments = M1Shipped.Open("edenprr06find", "PRR06");
            try
            {
                // The year 2026 is set before searching, so shipment 3, of 2025, never appears.
                Type(shipments, "PRR06_rok_kal", "2026");
                // "602.1" gives order 602 with sub-order 1, so only shipment 2 is listed.
                Type(shipments, "PRR06_find", "602.1");
                Assert.Equal("2", Ids(shipments));
                // Clearing the search lists every 2026 shipment again.
                Type(shipments, "PRR06_find", "");
                Assert.Equal("1 2", Ids(shipments));

                // The PRR08 tab has its own year and search fields; "601", with no sub-order,
                // still finds return 1.
                var returns = M1Shipped.Tab("PRR08");
                Type(returns, "PRR08_rok_kal", "2026");
                Type(returns, "PRR08_find", "601");
                Assert.Equal("1", Ids(returns));
            }
            finally
            {
                shipments.MyForm.Dispose();
                EdenHost.Execute("TRUNCATE kraty.kr_wysylki, kraty.kr_wysylki_kontr, kraty.kr_wysylki_palety, kraty.kr_wysylki_spec, kraty.kr_wysylki_powrot; " +
                    "DELETE FROM kraty.kr_paczki WHERE id_kr_zlec IN (SELECT id FROM kraty.kr_zlec WHERE nr_zlec IN (601, 602)); DELETE FROM kraty.kr_zlec WHERE nr_zlec IN (601, 602)");
            }
        }
    }
}
