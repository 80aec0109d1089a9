/*
 * Opens the KR01 tab on a form set to year 2094, books 1 and month 3 while the table already holds
 * a locked document of that year. It checks that no dialog was raised and that the inserted
 * document is the panel's current row, then deletes that row.
 */
using Xunit;

namespace Eden.Tests
{
    /// <summary>The ledger documents' tab (KR01) opened when its table already holds a document of the module's year: no error box.</summary>
    [Collection("Eden")]
    public class F1LedgerPanelsWithRowsTests
    {
        [Fact]
        public void Kr01OpensWithALockedDocumentOfTheModulesYearAndNoErrorBox()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, nr_dowodu, bloka) VALUES (2094, 1, 'PK/94', true)");
            var form = F1AlgorTests.OpenForm(":rok", (short)2094, ":ksiegi", 1, ":mc", (short)3);
            try
            {
                var panel = EdenPanels.OpenTab(form, "MMF1KR01", "KR01");
                // The recorded dialogs are joined into the failure message, so any stray box shows
                // its own text.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(document, System.Convert.ToInt64(panel.ControlPanelController.GetCellValue("id")));
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :d", "d", document);
            }
        }
    }
}
