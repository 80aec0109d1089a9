using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 009's tool store scripts (Telbetix.Eden.Algor.N1), run on their panels' runtime.</summary>
    [Collection("Eden")]
    public class N1AlgorTests
    {
        // Blocked under Mono like N1ReportTests' panel test: no MyControlPanel can be built while
        // 001's GridStore.Filter setter throws.
        [Fact]
        public void Ns01zestawRefusesToDeleteAKitItemThatLaterDocumentsUse()
        {
            N1ReportTests.LogIn();
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin_zestaw (ilosc) VALUES (4)");
            N1ReportTests.Id("INSERT INTO na_slin_zestaw (id_na_slin_zestaw, ilosc) VALUES (:z, 1)", "z", zestaw);
            var form = new MyForm("Zestawy", null, "MMN1");
            var runtime = N1ReportTests.Panel(form, new[] { "z.id, z.id_na_velsavik_pozycje", "na_slin_zestaw z", "z.id = " + zestaw }).ControlPanelController.Algor;
            // As the panel asks before deleting its current row (ControlPanelController.CanDelete).
            runtime.DodajZmienna("result", true);

            EdenHost.RunAlgor(runtime, "NS01ZESTAW", 11);

            Assert.False(runtime.Result);
            // Its message ("Nie można kasować gdyż są już powiązane kolejne dokumenty") is not
            // checked: after a report has run in the process, Messages.ShowMessage's ShowDialog
            // returns at once under Mono/xvfb, so no dialog reaches EdenHost.Dialogs.
            form.Dispose();
        }
    }
}
