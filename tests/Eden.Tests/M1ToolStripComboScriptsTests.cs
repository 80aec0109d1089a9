using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Tool-strip combos whose choice runs a script's A07 (222_m1_tool_strip_combo_scripts.sql): MR01's warehouse
    /// MR01_id_mg_magazyny, SR03's register SR03_id_mg_rejestry with SR03's warehouse combo SR03_id_mg_magazyny.</summary>
    [Collection("Eden")]
    public class M1ToolStripComboScriptsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Chooses the value in the panel's tool-strip combo as a user does, the form active (the click handler wants
        /// the focus in it), dialogs answered (an error box left open would block the choice for good).</summary>
        private static void Choose(MyControlPanel panel, string name, object value)
        {
            var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, name);
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                EdenPanels.WithAnswers(() => { combo.ComboBox.SelectedValue = value; return true; });
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>The texts the grid column's combo list offers, in order.</summary>
        private static string List(MyControlPanel panel, string column)
        {
            var list = panel.Grid.GetColStyleInfo(column).DataSource as Eden.Src.Gui.Dict.IMyDictionary;
            return list == null ? "(none)" : string.Join(",", Enumerable.Range(0, list.Count).Select(i => { list.GetItem(i, out var item); return item.Value.Trim(); }));
        }

        [Fact]
        public void Mr01sWarehouseComboGivesTheTemplateAndTargetColumnsTheChosenWarehousesLists()
        {
            EdenHost.Connect();
            var a = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('TC1', 'Skład 1')");
            var b = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('TC2', 'Skład 2')");
            Id("INSERT INTO mg_magazyny (magazyn, nazwa, active) VALUES ('TC0', 'Skład zamknięty', false)");
            Id("INSERT INTO mg_wzornik (nazwa, id_mg_magazyny) VALUES ('Wzór TC1', :m)", "m", a);
            Id("INSERT INTO mg_wzornik (nazwa, id_mg_magazyny) VALUES ('Wzór TC2', :m)", "m", b);
            var panel = M1Shipped.Open("edentc1", "MR01");
            try
            {
                EdenHost.Dialogs.Clear();
                Choose(panel, "MR01_id_mg_magazyny", b);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("Wzór TC2", List(panel, "id_mg_wzornik"));
                Assert.Contains("TC1", List(panel, "id_mg_magazyny2"));
                // The target is another warehouse still active.
                Assert.DoesNotContain("TC2", List(panel, "id_mg_magazyny2"));
                Assert.DoesNotContain("TC0", List(panel, "id_mg_magazyny2"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>The panel's tool-strip item of the name (a column's combo too, which is no clickable item).</summary>
        private static ToolStripItem Item(MyControlPanel panel, string name) => panel.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == name);

        private static string Offered(MyControlPanel panel, string name)
        {
            var combo = (ToolStripComboBox)Item(panel, name);
            return string.Join(",", combo.ComboBox.Items.Cast<object>().Select(combo.ComboBox.GetItemText).Select(t => t.Split('\t')[0]).Where(t => t == "00TC" || t == "02").Distinct());
        }

        [Fact]
        public void Sr03sRegisterComboNarrowsItsWarehouseComboToWarehouse02ForSpzAndTheOpeningTakesTheWarehousesItemList()
        {
            EdenHost.Connect();
            var list = Id("INSERT INTO mg_aslin (aslin) VALUES ('TC')");
            var shop = Id("INSERT INTO mg_magazyny (magazyn, nazwa, id_mg_aslin) VALUES ('00TC', 'Sklep', :l)", "l", list);
            Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('02', 'Hurt')");
            var type = Id("INSERT INTO mg_dowody (typdo, opera) VALUES ('PAR', '2')");
            var spz = Id("INSERT INTO mg_rejestry (rejestr, id_mg_dowody) VALUES ('SPZ', :t)", "t", type);
            var other = Id("INSERT INTO mg_rejestry (rejestr, id_mg_dowody) VALUES ('STC', :t)", "t", type);
            var panel = M1Shipped.Open("edentc3", "SR03");
            try
            {
                // The opening (A30) takes the first warehouse's item list.
                Assert.Equal(shop, Convert.ToInt64(panel.MyForm.Interview[":SR03.id_mg_magazyny"]));
                Assert.Equal(list, Convert.ToInt64(panel.MyForm.Interview[":SR03.id_mg_aslin"]));
                EdenHost.Dialogs.Clear();
                // The first register is chosen at the opening: the other one, then SPZ, then the other again.
                Choose(panel, "SR03_id_mg_rejestry", other.ToString());
                Assert.Equal("00TC,02", Offered(panel, "SR03_id_mg_magazyny"));
                Choose(panel, "SR03_id_mg_rejestry", spz.ToString());
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("02", Offered(panel, "SR03_id_mg_magazyny"));
                Choose(panel, "SR03_id_mg_rejestry", other.ToString());
                Assert.Equal("00TC,02", Offered(panel, "SR03_id_mg_magazyny"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
