/*
 * Checks two M1 stock views through the PRRMATERIAL panel, using rows the test inserts. It inserts
 * one receipt with three lines, and each line gets one mg_kpr card: two cards belong to one item
 * and one to another. The panel must show only the cards with stock left. After a card of the
 * first item is selected, F1PRRMATERIALALL must list every card of that item.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 KratyFunkcje: the materials PRRMATERIAL (M1's menu Kraty) with stock left, and PRRMATERIALALL listing every receipt of the chosen item.</summary>
    [Collection("Eden")]
    public class F1GratingsMaterialsTests
    {
        /// <summary>
        /// Moves the controller's Position over every row from 0 to Count − 1 and joins each row's
        /// id with commas. It leaves the position on the last row, so a test selects its row again
        /// after calling it.
        /// </summary>
        private static string Ids(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return Convert.ToString(panel.ControlPanelController.GetCellValue("id")); }));

        [Fact]
        public void PrrmaterialallListsEveryReceiptOfTheChosenMaterial()
        {
            EdenHost.Connect();
            var item = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa) VALUES ('F1MAT-' || md5(random()::text), 'Płaskownik') RETURNING id"));
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa) VALUES ('F1MAT-' || md5(random()::text), 'Pręt') RETURNING id"));
            var receipt = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_velsavik (opera, data) VALUES ('1', DATE '2026-03-02') RETURNING id"));
            var cards = new long[3];
            // The first item's cards hold stock 0 and 4 and the other item's card holds 9; the
            // card with stock 0 is the one expected to be left out.
            var lines = new[] { (item, 0m), (item, 4m), (other, 9m) };
            for (var i = 0; i < lines.Length; i++)
            {
                var line = EdenHost.Scalar("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc) VALUES (:d, :s, '1', 10) RETURNING id", "d", receipt, "s", lines[i].Item1);
                cards[i] = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', :st) RETURNING id", "p", line, "st", lines[i].Item2));
            }
            var panel = M1Shipped.Open("edenprrmaterial", "PRRMATERIAL");
            try
            {
                var shown = Ids(panel).Split(',');
                Assert.Equal(new[] { false, true, true }, cards.Select(c => shown.Contains(c.ToString())).ToArray());
                EdenPanels.SelectRow(panel, "id", cards[1]);
                EdenPanels.Click(panel, "F1PRRMATERIALALL");
                // The ids are sorted before comparing because the listing's order is not asserted.
                // The other item's card must be absent even though its stock of 9 is the largest.
                Assert.Equal(new[] { cards[0], cards[1] }, Ids(panel).Split(',').Select(long.Parse).OrderBy(c => c).ToArray());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
