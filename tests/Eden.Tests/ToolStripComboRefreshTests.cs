using System.Data;
using System.Linq;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A tool-strip combo (ToolCombo, MyToolCombo) offers, when its list is opened, the rows added since its tab opened:
    /// an item kind added on Słowniki's "Wyróżniki indeksów" is offered by the open indexes tab's kind combo (MS01) and
    /// takes an item saved there, without the tab being closed and opened again.
    /// </summary>
    [Collection("Eden")]
    public class ToolStripComboRefreshTests
    {
        [Fact]
        public void ItemKindAddedOnItsDictionaryIsOfferedByTheOpenIndexesTab()
        {
            var items = M1Shipped.Open("edencb337", "MS01");
            try
            {
                var kinds = EdenPanels.OpenTab(items.MyForm, "MMM1SLMG_ASLIN", "M1SLMG_ASLIN");
                var said = M1DictionariesRegistersTests.AddAndSave(kinds, "aslin", "K337");
                var kind = EdenHost.Scalar("SELECT id FROM mg_aslin WHERE aslin = 'K337'");
                Assert.True(kind != null, said);

                // Back on the indexes tab (its menu item shows the tab already open), the kind combo's list is opened.
                Assert.Same(items, EdenPanels.OpenTab(items.MyForm, "MMMS01", "MS01"));
                var box = (MyToolCombo)EdenPanels.FindItem(items, "MS01_id_mg_aslin");
                box.ComboBox.DroppedDown = true;
                box.ComboBox.DroppedDown = false;
                Assert.Contains(kind, ((DataTable)box.ComboBox.DataSource).Rows.Cast<DataRow>().Select(r => r["v"]));

                M1DictionariesRegistersTests.Choose(items, "MS01_id_mg_aslin", kind);
                said = M1DictionariesRegistersTests.AddAndSave(items, "indek", "K337A", "nazwa", "Kątownik");
                Assert.True(kind.Equals(EdenHost.Scalar("SELECT id_mg_aslin FROM mg_slin WHERE indek = 'K337A'")), said);
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE indek = 'K337A'; DELETE FROM mg_aslin WHERE aslin = 'K337'");
            }
        }
    }
}
