/*
 * Builds a kit item with one component and a second kit row that points at that component through
 * id_na_slin_zestaw. It then presses delete on the component in the kit panel, expecting the
 * panel's script result to be false and the component row to remain. The test removes its own rows
 * afterwards.
 */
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
            var indeks = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, zestaw) VALUES ('ZS-4', 'Zestaw wierteł', true)");
            var zestaw = N1ReportTests.Id("INSERT INTO na_slin_zestaw (id_na_slin, ilosc) VALUES (:i, 4)", "i", indeks);
            // This row refers to the component by id_na_slin_zestaw, which is what puts the
            // component in use when delete is asked.
            N1ReportTests.Id("INSERT INTO na_slin_zestaw (id_na_slin_zestaw, ilosc) VALUES (:z, 1)", "z", zestaw);
            var panel = N1ToolStoreTests.KitItems(indeks);
            EdenPanels.SelectRow(panel, "id", zestaw);

            // The panel's delete asks its routine 11 first (ControlPanelController.CanDelete).
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "Yes");

            Assert.False(panel.ControlPanelController.Algor.Result);
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_slin_zestaw WHERE id = :z", "z", zestaw)));
            panel.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM na_slin_zestaw WHERE :z IN (id, id_na_slin_zestaw); DELETE FROM na_slin WHERE id = :i", "z", zestaw, "i", indeks);
        }
    }
}
