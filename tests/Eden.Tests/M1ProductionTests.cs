using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's field rules and refusals in sales (SR06), orders (OR01SPEC) and production (PRO01ZAM2), run on a panel of an opened form.</summary>
    [Collection("Eden")]
    public class M1ProductionTests
    {
        /// <summary>Logs in and opens, on the form titled title, the tab holding panel name (its columns) over table from, rows editable, its own script run (av) or not.</summary>
        private static MyControlPanel OpenPanel(string login, string title, string name, string from, bool av, params string[] columns)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Piotr Produkcja", "Pro#2026M1");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
            EdenHost.Execute("INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_update, av_algor) VALUES (:name, :name, :sel, :from, 'id', true, :av) ON CONFLICT (object_name) DO NOTHING",
                "name", name, "sel", string.Join(", ", columns), "from", from, "av", av);
            for (var i = 0; i < columns.Length; i++)
            {
                EdenHost.Execute("INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT a.id, :lp, :c, :c, 'TextBox' FROM iksys.a1 a " +
                    "WHERE a.object_name = :name AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = :c)", "lp", i + 1, "c", columns[i], "name", name);
            }
            EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES (:mm, 'MenuItem', :name, 'OpenTab', :tab) ON CONFLICT (object_name) DO NOTHING",
                "mm", "MM" + name, "name", name, "tab", "TAB" + name + "|");
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT d.dalvofen, NULL, d.object_name, 1 " +
                "FROM (VALUES (:menu, :mm), (:tab, :name)) d (dalvofen, object_name) WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE a6.dalvofen = d.dalvofen)",
                "menu", "MMT" + name, "mm", "MM" + name, "tab", "TAB" + name, "name", name);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Pro#2026M1"), string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm(title + "||1|MMT" + name);
            var panel = EdenPanels.OpenTab(form, "MM" + name, name);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Sr06RefusesToEditAnApprovedParkingMeterIncomeButEditsAnOpenOne()
        {
            EdenHost.Connect();
            var approved = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 11, true)");
            var open = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 11, false)");
            var panel = OpenPanel("edensr06", "Sprzedaż", "SR06", "mg_wpl_park", true, "id", "rok", "mc", "status");
            var controller = panel.ControlPanelController;

            // Routine 6 runs before an edit begins: an approved income is refused.
            EdenPanels.SelectRow(panel, "id", approved);
            EdenHost.Dialogs.Clear();
            Assert.False(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK"));
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Po zatwierdzeniu wpływu z parkometrów nie można poprawiać!"), string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            Assert.Empty(EdenHost.Dialogs);
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01specTransportPriceFillsAnEmptyLineTotalWithPricePlusTransportOnly()
        {
            EdenHost.Connect();
            var empty = Id("INSERT INTO mg_zam_wlasne_poz (lporz, cena1, cena_trans, cena_razem) VALUES (1, 10.25, 0, 0)");
            var filled = Id("INSERT INTO mg_zam_wlasne_poz (lporz, cena1, cena_trans, cena_razem) VALUES (2, 10.25, 0, 99)");
            var panel = OpenPanel("edenor01spt", "Zamówienia", "OR01SPECT", "mg_zam_wlasne_poz", false, "id", "cena1", "cena_trans", "cena_razem");
            var controller = panel.ControlPanelController;
            Func<long, object> enter = line =>
            {
                EdenPanels.SelectRow(panel, "id", line);
                // The transport price entered, then the field's routine 3 (after the edit).
                return EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("cena_trans", 2.5m);
                    controller.Algor.RunAlgor("OR01SPEC_cena_trans", 3);
                    var total = controller.GetCellValue("cena_razem");
                    controller.CancelEdit();
                    return total;
                });
            };
            EdenHost.Dialogs.Clear();

            var totals = enter(empty) + " " + enter(filled);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("12.7500 99.0000", totals);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro01zam2ChangedQuantityIsConvertedByTheLinesFactorRoundedToFourPlaces()
        {
            EdenHost.Connect();
            var factor = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (3)");
            var line = Id("INSERT INTO mg_zam_wlasne_poz (lporz, ilosc, id_mg_przeliczniki, ilosc_przel) VALUES (1, 1, :f, NULL)", "f", factor);
            var panel = OpenPanel("edenpro01z2", "Produkcja", "PRO01ZAM2T", "mg_zam_wlasne_poz", false, "id", "ilosc", "id_mg_przeliczniki", "ilosc_przel");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();

            // The quantity field's routines: 1 before the edit (old value kept), 3 after it.
            var converted = EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.Algor.RunAlgor("PRO01ZAM2_ilosc", 1);
                controller.SetCellValue("ilosc", 10m);
                controller.Algor.RunAlgor("PRO01ZAM2_ilosc", 3);
                var value = controller.GetCellValue("ilosc_przel");
                controller.CancelEdit();
                return value;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(3.3333m, Convert.ToDecimal(converted));
            panel.MyForm.Dispose();
        }
    }
}
