using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>W1's equipment catalogue and the equipment due to a post entered on their panels (349c) and printed by PRZYDZIAL.</summary>
    [Collection("Eden")]
    public class W1CatalogueAndPostEquipmentEnteredTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Clicks the panel's own strip item with its form active, as PanelAddTests does.</summary>
        private static void Own(MyControlPanel panel, string item)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.ClickItem((Eden.Src.Gui.IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, item));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>An item typed on Ewidencja > Słownik wyposażenia and added, picked from its list, to a post's equipment below
        /// Przydział wyposażenia po stanowiskach: "Przydział wyposażenia po stanowiskach" prints it under the post.</summary>
        [Fact]
        public void AnItemOfTheCatalogueDueToAPostIsPrintedUnderThePost()
        {
            var catalogue = W1ReportTests.Open("edenwpsliw", "MMW1WPSLIW", "WPSLIW");
            F1LedgerDictionariesRegistersTests.Add(catalogue, "nr_inw", "RK/49", "nazwa", "Rękawice spawalnicze", "okres_uzytk", 6);
            catalogue.MyForm.Dispose();
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (kod, nazwa) VALUES ('ST49', 'Spawacz') RETURNING id");

            var posts = EdenPanels.OpenModuleTab("MMMODW1", "MMW1WPPRZYDZIAL", "WPPRZYDZIAL");
            var equipment = M1Shipped.Spec(posts, post, "W1WPPRZYDZIALS", "WPPRZYDZIALS");
            Own(equipment, "TBSTDADD");
            M1WarehouseReceiptIssueStockTests.PickFromList(equipment, "id_wp_sliw", "RK/49 Rękawice spawalnicze");
            M1WarehouseReceiptIssueStockTests.Type(equipment, "lporz", "1", "okres_uzytk", "6");
            Own(equipment, "TBSTDSAVE");
            Assert.False(equipment.ControlPanelController.IsEdit, Dialogs);

            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(posts, "TBWPPRZYDZIALDRU", false);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var rows = printer.myImage.Spooler[1].Where(l => l.StartsWith("PRZYDZIAL;p01;") || l.StartsWith("PRZYDZIAL;p02;")).ToList();
            var at = rows.FindIndex(l => l.EndsWith(";ST49;Spawacz;;"));
            Assert.True(at >= 0, string.Join("\n", rows));
            Assert.Equal("PRZYDZIAL;p02;;1;Rękawice spawalnicze;6;", rows[at + 1]);
            printer.MyForm.Dispose();
            posts.MyForm?.Dispose();
        }
    }
}
