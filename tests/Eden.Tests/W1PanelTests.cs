using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 012's panel-bound jobs, run on the shipped panels of the W1 module form.</summary>
    [Collection("Eden")]
    public class W1PanelTests
    {
        [Fact]
        public void ChoosingTheTypeOfAnEquipmentDocumentSetsItsOperationAndTheNextNumberOfThatTypeInItsYear()
        {
            EdenHost.Connect();
            var lt = EdenHost.Scalar("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('LT', '3') RETURNING id");
            var pt = EdenHost.Scalar("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('PT', '1') RETURNING id");
            foreach (var (typ, rok, nr) in new[] { (lt, 2026, 4), (lt, 2026, 7), (lt, 2025, 9), (pt, 2026, 12) })
            {
                EdenHost.Execute("INSERT INTO wp_dokumenty (id_wp_typ_dokumentu, rok, numer_dok, opera) VALUES (:t, :r, :nr, '0')", "t", typ, "r", rok, "nr", nr);
            }
            var entry = EdenHost.Scalar("INSERT INTO wp_ewidencja (nr_inw, nazwa) VALUES ('INW/60', 'Szafka') RETURNING id");
            var doc = EdenHost.Scalar("INSERT INTO wp_dokumenty (id_wp_ewidencja, id_wp_typ_dokumentu, rok, numer_dok) VALUES (:e, :t, 2026, 0) RETURNING id", "e", entry, "t", lt);
            var panel = W1ReportTests.OpenDocuments("edenpanw1", entry);
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            // The type's field rule (CvWyposazenie), as the field's change in the edited row runs it.
            W1RegisterStocktakingTests.FieldChanged(panel, "id_wp_typ_dokumentu");

            // LT's operation, and the number after LT's highest of 2026 (not 2025's, nor PT's).
            Assert.Equal("3", Convert.ToString(panel.ControlPanelController.GetCellValue("opera")));
            Assert.Equal(8, Convert.ToInt32(panel.ControlPanelController.GetCellValue("numer_dok")));
            Assert.Empty(EdenHost.Dialogs);
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }
    }
}
