using System;
using System.Linq;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's data import and export KF10I: the definition chosen on its tool strip run by EXCELIMP, from the shipped tab.</summary>
    [Collection("Eden")]
    public class F1DataImportExportTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void ExcelimpRunsTheChosenDefinitionsRoutineAfterTheQuestion()
        {
            F1AlgorTests.LogIn();
            var def = F1AlgorTests.Id("INSERT INTO ks_excel_imp (opis, algorytm, path) VALUES ('Eksport transakcji 87', 'EXPRZGW', NULL)");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KF10I", "KF10I", ":rokKal", (short)2087, ":mcKal", (short)3);
                ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KF10I_combo")).ComboBox.SelectedValue = def;

                // No: nothing runs.
                EdenPanels.Click(panel, "F1EXCELIMP", "No");
                Assert.True(Dialogs().Contains("Czy wykonać Eksport transakcji 87?") && !Dialogs().Contains("Brak deklaracji"), Dialogs());

                // Yes: the definition's routine EXPRZGW runs, and stops as its definition has no path.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1EXCELIMP", "Yes", "OK");
                Assert.True(Dialogs().Contains("Brak deklaracji ścieżki eksportu"), Dialogs());
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_excel_imp WHERE id = :i", "i", def);
            }
        }
    }
}
