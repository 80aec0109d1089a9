using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The dictionaries of N1, P1 and W1 entered on their shipped panels (Dodaj, the cells, Zapisz), then the job that reads them.</summary>
    [Collection("Eden")]
    public class ModuleDictionariesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Adds a row on the panel as a user does: its add item, the cells typed, its save item (the window active).</summary>
        private static void Add(MyControlPanel panel, params object[] cells)
        {
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(controller.IsEdit, Dialogs);
                for (var i = 0; i < cells.Length; i += 2)
                    controller.SetCellValue((string)cells[i], cells[i + 1]);
                panel.Grid?.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            Assert.False(controller.IsEdit, Dialogs);
            Assert.False(EdenHost.Dialogs.Any(d => d.Contains("Błąd")), Dialogs);
        }

        [Fact]
        public void AToolKindEnteredIsOfferedOnNs01AndAnIndexIsAddedUnderIt()
        {
            N1ReportTests.LogIn();
            // Indexes other tests left in the dictionary are kept out of the list while this one is added: with them
            // listed, the save stored another row than the new one here (not seen under ./start.sh, where the user's
            // typing keeps the grid on the new row).
            var shown = Convert.ToString(EdenHost.Scalar("WITH u AS (UPDATE na_slin SET statu = true WHERE NOT coalesce(statu, false) RETURNING id, statu) SELECT coalesce(string_agg(id::text, ','), '') FROM u"));
            var kinds = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NA_ASLIN", "NA_ASLIN");
            MyControlPanel indexes;
            try
            {
                Add(kinds, "aslin", "Wiertła T90");
                var kind = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM na_aslin WHERE aslin = 'Wiertła T90'"));
                indexes = EdenPanels.OpenTab(kinds.MyForm, "MMN1NS01", "NS01");
                Assert.True(indexes != null, Dialogs);
                var combo = indexes.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == "NS01_id_na_aslin");
                combo.ComboBox.SelectedValue = kind.ToString();
                // As the combo's change does once shown: the kind kept for the panel's rules, the list reloaded under it.
                typeof(MyToolStripComboBox).GetMethod("MyToolStripComboBox_SelectedIndexChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(combo, new object[] { combo, EventArgs.Empty });
                Assert.Equal(kind.ToString(), Convert.ToString(combo.ComboBox.SelectedValue));

                Add(indexes, "indek", "WT90-1", "nazwa", "Wiertło 8 mm");
                Assert.Equal(kind, Convert.ToInt64(EdenHost.Scalar("SELECT id_na_aslin FROM na_slin WHERE indek = 'WT90-1'")));
            }
            finally
            {
                kinds.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM na_slin WHERE indek = 'WT90-1'; DELETE FROM na_aslin WHERE aslin = 'Wiertła T90'");
                EdenHost.Execute("UPDATE na_slin SET statu = false WHERE id::text = ANY(string_to_array(:ids, ','))", "ids", shown);
            }
        }

        [Fact]
        public void AWorkplaceEnteredIsTheSiteOfAContractOnHs32()
        {
            EdenHost.Connect();
            // No P1 row in iksys.moduly, as on a fresh database: the module's forms take today's month.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-01-01') RETURNING id");
            var form = P1PanelTests.OpenModule("edenmiejsce");
            try
            {
                P1PanelTests.ClickMenu(form, "MMP1KA_MIEJSCE_PRAC");
                var places = (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "KA_MIEJSCE_PRAC");
                Add(places, "prdz2", "K90", "miejsce", "Budowa Gdańsk");
                var place = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM ka_miejsce_prac WHERE prdz2 = 'K90'"));

                form.SaveView(":modul", "P1");
                P1PanelTests.ClickMenu(form, "MMP1HR05V2");
                var periods = (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05V2");
                EdenPanels.SelectRow(periods, "id", umowa);
                var hours = EdenPanels.ShowTab(periods, "HS32");
                Add(hours, "rodzaj", "BZ", "id_ka_miejsce_prac", place, "godziny_bz", 8m);

                Assert.Equal(place, Convert.ToInt64(EdenHost.Scalar("SELECT id_ka_miejsce_prac FROM ka_kontrakty_godziny WHERE id_ka_umowy = :u", "u", umowa)));
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM ka_kontrakty_godziny WHERE id_ka_umowy = :u; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_miejsce_prac WHERE prdz2 = 'K90'", "u", umowa);
            }
        }

        [Fact]
        public void AnInventoryGroupEnteredOnWi01HoldsACountSheetSavedOnWi02()
        {
            var groups = W1ReportTests.Open("edenwi01grp", "MMW1WI01", "WI01");
            MyControlPanel sheets;
            try
            {
                Add(groups, "grupa", "G-90", "rok", 2026);
                var group = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM wp_grupy_inw WHERE grupa = 'G-90'"));
                sheets = EdenPanels.OpenTab(groups.MyForm, "MMW1WI02", "WI02");
                Assert.True(sheets != null, Dialogs);
                // The year box on the strip keeps its width (the items after it are not laid over it); no W1 row in
                // iksys.moduly, as on a fresh database.
                Assert.True(sheets.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Name == "WI02_rok").Bounds.Width >= 100);
                W1RegisterStocktakingTests.Type(sheets, "rok", "2026");
                EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'W1'");
                Add(sheets, "id_wp_grupy_inw", group, "numer", 1);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_arkusze_inw WHERE id_wp_grupy_inw = :g AND numer = 1", "g", group)));
            }
            finally
            {
                groups.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM wp_arkusze_inw WHERE id_wp_grupy_inw IN (SELECT id FROM wp_grupy_inw WHERE grupa = 'G-90'); DELETE FROM wp_grupy_inw WHERE grupa = 'G-90'");
            }
        }
    }
}
