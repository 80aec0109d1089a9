using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 009's tool store scripts (Telbetix.Eden.Algor.N1), run on their shipped panels.</summary>
    [Collection("Eden")]
    public class N1AlgorTests
    {
        [Fact]
        public void Ns01zestawRefusesToDeleteAKitItemThatLaterDocumentsUse()
        {
            EdenHost.Connect();
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin_zestaw (ilosc) VALUES (4)");
            N1ReportTests.Id("INSERT INTO na_slin_zestaw (id_na_slin_zestaw, ilosc) VALUES (:z, 1)", "z", zestaw);
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NS01ZESTAW", "NS01ZESTAW");
            EdenPanels.SelectRow(panel, "id", zestaw);

            // The panel's delete asks its routine 11 first (ControlPanelController.CanDelete).
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "Yes");

            Assert.False(panel.ControlPanelController.Algor.Result);
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_slin_zestaw WHERE id = :z", "z", zestaw)));
            panel.MyForm.Dispose();
        }
    }
}
