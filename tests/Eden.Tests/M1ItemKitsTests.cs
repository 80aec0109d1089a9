/*
 * Tests a kit's components on MS01KOMPL and the assembly and disassembly buttons. The setup builds
 * a kind, a unit, the kit, components A and B, a warehouse, and stock batches received there, with
 * B already in the kit three times. The test checks a new component's defaults, then assembles and
 * disassembles, reading each resulting document through Lines. It ends by checking that editing
 * and adding are refused once kit documents exist, and finally deletes every row it made.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A kit's components (MS01KOMPL below MS01, MS01KOMPL_id_mg_slin_b) and their assembly and disassembly (BMS01KOMPL1/2, mg.mg_pwrw_kompl).</summary>
    [Collection("Eden")]
    public class M1ItemKitsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Lines takes the newest document, the one with the highest id, of the given typdo in the
        /// warehouse. It renders that document's lines as index, quantity and price with two
        /// decimals, ordered by lporz, e.g. "KPL-1 5.00 11.00".
        /// </summary>
        private static string Lines(string typdo, long warehouse) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(s.indek || ' ' || p.ilosc::numeric(14,2) || ' ' || p.cena0::numeric(14,2), ', ' ORDER BY p.lporz) FROM mg_velsavik v " +
            "JOIN mg_dowody d ON d.id = v.id_mg_dowody JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id JOIN mg_slin s ON s.id = p.id_mg_slin " +
            "WHERE v.id_mg_magazyny = :m AND d.typdo = :t AND v.id = (SELECT max(x.id) FROM mg_velsavik x JOIN mg_dowody y ON y.id = x.id_mg_dowody " +
            "WHERE x.id_mg_magazyny = :m AND y.typdo = :t)", "m", warehouse, "t", typdo));

        [Fact]
        public void Ms01komplComponentsAreAssembledAndDisassembledAndLockedOnceKitDocumentsExist()
        {
            EdenHost.Connect();
            var panel = M1Shipped.Open("edenms01kompl", "MS01");
            var aslin = Id("INSERT INTO mg_aslin (aslin) VALUES ('KPL')");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var kit = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KPL-1', 'Zestaw', false)", "s", aslin);
            var a = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_mg_jmiar, statu) VALUES (:s, 'KPL-A', 'Rama', :j, false)", "s", aslin, "j", unit);
            var b = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KPL-B', 'Śruba', false)", "s", aslin);
            var warehouse = Id("INSERT INTO mg_magazyny (magazyn, nazwa, id_mg_aslin) VALUES ('MK1', 'Kompletacja', :s)", "s", aslin);
            // The components' batches received in the warehouse: A at 4.00, B at 1.00 on average (0.50 and 1.50).
            var receipt = Id("INSERT INTO mg_velsavik (opera, id_mg_magazyny, data) VALUES ('1', :m, current_date)", "m", warehouse);
            // B's two batches of 10 at 0.50 and 1.50 average 1.00 because their quantities are
            // equal.
            foreach (var (item, price) in new[] { (a, 4m), (b, 0.5m), (b, 1.5m) })
            {
                var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, ilosc, cena0) VALUES (:d, :i, 10, :c)", "d", receipt, "i", item, "c", price);
                EdenHost.Execute("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:l, '1', 10)", "l", line);
            }
            EdenHost.Execute("INSERT INTO mg_slin_kompl (id_mg_slin, id_mg_slin_b, nazwa_b, ilosc) VALUES (:k, :b, 'Śruba', 3)", "k", kit, "b", b);
            try
            {
                // Reloaded so the panel sees the kit inserted after it opened.
                panel.ControlPanelController.ReloadData(true, true);
                var parts = M1Shipped.Spec(panel, kit, "M1MS01KOMPL", "MS01KOMPL");
                var c = parts.ControlPanelController;
                // A new component takes the chosen item's name and unit.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                c.SetCellValue("id_mg_slin_b", a);
                // Routine 3 on the component's cell fills its name and unit from the chosen item.
                c.RunAlgorCv(3, "id_mg_slin_b");
                Assert.Equal("Rama", c.GetCellValue("nazwa_b"));
                Assert.Equal(unit, Convert.ToInt64(c.GetCellValue("id_mg_jmiar_b")));
                // The edit is cancelled, and A is added to the kit twice by SQL, so the kit is A ×
                // 2 and B × 3.
                c.CancelEdit();
                EdenHost.Execute("INSERT INTO mg_slin_kompl (id_mg_slin, id_mg_slin_b, nazwa_b, ilosc) VALUES (:k, :a, 'Rama', 2)", "k", kit, "a", a);

                // 5 kits: A 10 and B 15 issued, the kits received at 2 x 4.00 + 3 x 1.00.
                EdenHost.Dialogs.Clear();
                // The answers are the count 5 and the warehouse; 5 kits need A 5 × 2 = 10 and B 5
                // × 3 = 15, and each kit is priced 2 × 4.00 + 3 × 1.00 = 11.00.
                EdenPanels.Click(parts, "M1BMS01KOMPL1", "5", "MK1 Kompletacja");
                // The issue lists B before A, following its lporz order.
                Assert.Equal("KPL-B 15.00 1.00, KPL-A 10.00 4.00", Lines("RWKOM", warehouse));
                Assert.Equal("KPL-1 5.00 11.00", Lines("PWKOM", warehouse));
                // 2 kits taken apart: the kits issued, their components received.
                EdenPanels.Click(parts, "M1BMS01KOMPL2", "2", "MK1 Kompletacja");
                // Disassembling 2 kits issues them at 11.00 and receives A 2 × 2 = 4 and B 2 × 3 =
                // 6 at their prices.
                Assert.Equal("KPL-1 2.00 11.00", Lines("RWKOM", warehouse));
                Assert.Equal("KPL-B 6.00 1.00, KPL-A 4.00 4.00", Lines("PWKOM", warehouse));

                // With its assembly documents the kit's components are neither edited, added nor deleted.
                c.ReloadData(true, true);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.False(c.IsEdit);
                // The message text is compared exactly, including its double space.
                Assert.Contains("Edycja niemożliwa  - istnieją już dokumenty kompletacyjne", string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.False(c.IsEdit);
            }
            finally
            {
                panel.MyForm.Dispose();
                // The batches are deleted first, then the lines, the documents, the kit rows, the
                // warehouse, the items and the kind, each row before any row it refers to.
                EdenHost.Execute("DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN (SELECT p.id FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik " +
                    "WHERE v.id_mg_magazyny = :m); DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_magazyny = :m); " +
                    "DELETE FROM mg_velsavik WHERE id_mg_magazyny = :m; DELETE FROM mg_slin_kompl WHERE id_mg_slin = :k; DELETE FROM mg_magazyny WHERE id = :m; " +
                    "DELETE FROM mg_slin WHERE id IN (:k, :a, :b); DELETE FROM mg_aslin WHERE id = :s", "s", aslin, "m", warehouse, "k", kit, "a", a, "b", b);
            }
        }
    }
}
