/*
 * Opens MP04 on a received batch with stock 8, drawn from a receipt line of 10, and checks its two
 * issue lines in MP04R. It then splits the batch in its split window: part 2 is set to 3 and saved
 * into temppz_podziel, and the split button writes the parts as two batches on two receipt lines.
 * A second split with the parts left unchanged is expected to be refused and to add no line. Parts
 * finds the second part panel by climbing from the batch panel through its parents, using
 * Descendants to walk each control tree.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The received batches MP04 with their lines (MP04R) and a batch split in two (MP04PODZIAL1/2, MP04PODZIALB, mg.pz_podziel).</summary>
    [Collection("Eden")]
    public class M1DeliverySplitTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The split's window as the batch's button opens it: the batch (its main panel) and, beside it, the parts.</summary>
        private static MyControlPanel Parts(MyControlPanel batches, object batch)
        {
            Control host = M1Shipped.Spec(batches, batch, "M1MP04PODZIAL", "MP04PODZIAL1");
            MyControlPanel parts = null;
            // Climbs from the batch panel toward the form, searching all controls under each
            // ancestor, until MP04PODZIAL2 is found; null comes back if the top is passed without
            // a match.
            while (parts == null && host != null)
            {
                // LastOrDefault keeps the last match in depth-first order when more than one is
                // present.
                parts = Descendants(host).OfType<MyControlPanel>().LastOrDefault(p => p.Name == "MP04PODZIAL2");
                host = host.Parent;
            }
            return parts;
        }

        /// <summary>
        /// Depth-first, by recursion: each control is followed by all of its descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        [Fact]
        public void Mp04ShowsABatchsLinesAndSplitsItsStockInTwoPartsThatMakeItUp()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('DS', 'Dostawy')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('DST-1', 'Kątownik')");
            var receipt = Id("INSERT INTO mg_velsavik (opera, id_mg_magazyny, data, numer) VALUES ('1', :m, '2026-02-03', 1)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, nazwa, ilosc, cena0) VALUES (:d, 1, :i, 'Kątownik', 10, 5)", "d", receipt, "i", item);
            var batch = Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:l, '1', 8)", "l", line);
            var issue = Id("INSERT INTO mg_velsavik (opera, id_mg_magazyny, data, numer) VALUES ('2', :m, '2026-02-05', 1)", "m", store);
            // Two issue lines of 1.5 and 0.5 draw on the batch; together with the 8 set on the
            // batch they account for the line's 10.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_kpr, opera, ilosc, cena0) VALUES (:d, 1, :i, :k, '2', 1.5, 5), " +
                "(:d, 2, :i, :k, '2', 0.5, 5)", "d", issue, "i", item, "k", batch);
            var panel = M1Shipped.Open("edenmp04", "MP04");
            try
            {
                EdenPanels.SelectRow(panel, "id", batch);
                var moves = EdenPanels.ShowTab(panel, "MP04R");
                Application.DoEvents();
                Assert.Equal(2, moves.ControlPanelController.Count);

                var parts = Parts(panel, batch);
                var c = parts.ControlPanelController;
                Assert.Equal(8m, Convert.ToDecimal(panel.SpecChildPanel.OfType<MyControlPanel>().Last(p => p.Name == "MP04PODZIAL1").ControlPanelController.GetCellValue("stan")));
                Assert.Equal(2, c.Count);
                // Part 2 takes 3: part 1 keeps the rest of the batch's stock.
                EdenPanels.SelectRow(parts, "lporz", 2);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                c.SetCellValue("ilosc", 3m);
                // The parts' form is made the active window and its grid focused before the save
                // is clicked, and the active window is released after.
                PanelAddTests.SetActiveWindow(parts.MyForm.Handle);
                parts.Grid.Focus();
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(parts, parts), "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Part 1 keeps the batch's 8 less part 2's 3, giving 5.
                Assert.Equal(5m, Convert.ToDecimal(EdenHost.Scalar("SELECT ilosc FROM temppz_podziel WHERE lporz = 1")));
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(parts, "M1MP04PODZIALB", "Yes", "OK");
                Assert.Contains("Czy chcesz zapisać podział ?", Dialogs);
                // The split leaves the original batch with stock 5 on a line of 7 (10 less 3) and
                // adds a batch of 3 on a new line of 3.
                Assert.Equal("5.000 7.000 | 3.000 3.000", Convert.ToString(EdenHost.Scalar("SELECT string_agg(k.stan || ' ' || p.ilosc, ' | ' ORDER BY k.id) " +
                    "FROM mg_kpr k JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje WHERE p.id_mg_velsavik = :d", "d", receipt)));

                // Parts that do not make up the stock split nothing.
                panel.ControlPanelController.ReloadData(true, true);
                parts = Parts(panel, batch);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(parts, "M1MP04PODZIALB", "Yes", "OK");
                Assert.Contains("Obie części muszą mieć ilość, razem stan dostawy 5", Dialogs);
                // Still the two lines from the first split, so the refused split added none.
                Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", receipt)));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Issue lines are deleted first, since they point at the batch; then the receipt's
                // batches, its lines, both documents, the item and the warehouse.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :x; DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN " +
                    "(SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d); DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; " +
                    "DELETE FROM mg_velsavik WHERE id IN (:d, :x); DELETE FROM mg_slin WHERE id = :i; DELETE FROM mg_magazyny WHERE id = :m",
                    "x", issue, "d", receipt, "i", item, "m", store);
            }
        }
    }
}
