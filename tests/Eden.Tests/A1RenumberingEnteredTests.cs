/*
 * Enters a renumbering row through the RENUMERACJA panel's add and save buttons, then runs the
 * RENKONTR report item from the same panel. It checks that the customer whose old number was
 * entered appears in the spooled report. The customer row is inserted directly and the renumbering
 * row only through the panel, so the report reads data the panel stored. The finally block removes
 * both rows, the CSV and its folder even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A1's customer renumbering entered on its panel (346), read by its report "Nowi kontrahenci" (RENKONTR).</summary>
    [Collection("Eden")]
    public class A1RenumberingEnteredTests
    {
        [Fact]
        public void ARenumberingEnteredOnItsPanelListsTheCustomer()
        {
            EdenHost.LogInNewUser("edenrena1", "Ewa Renumer", "Ren#2026umA1", "Firma Renumer", "Tarnów", "DEM", 1);
            var customer = EdenHost.Scalar("INSERT INTO kontr (nip, nr_kontr, skrot, nazwa1, ulica, kod, poczta) " +
                "VALUES ('1360000136', 'K-136', 'GAMMA', 'Gamma sp. j.', 'ul. Wąska 6', '33-136', 'Pleśna') RETURNING id");
            // The report saves to "C:\"; under Mono that is the folder "C:" in the working directory.
            var csv = Path.Combine("C:" + Path.DirectorySeparatorChar, "nowikontrahenci.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(csv));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1RENUMERACJA", "RENUMERACJA");
            try
            {
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD");
                // The added row sits at the end of the controller's list, so the position is set
                // to the last row before its cells are typed.
                panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
                EdenPanels.ChangeCell(panel, "pole_old", "K-136");
                EdenPanels.ChangeCell(panel, "pole_new", "K-NEW-136");
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Saving ends editing only when it succeeds; otherwise IsEdit stays true and the
                // collected dialogs say why.
                Assert.False(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));

                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, "BRENKONTR", false);
                Assert.True(printer?.myImage?.Spooler != null && printer.myImage.Spooler.ContainsKey(1), string.Join(" | ", EdenHost.Dialogs));
                // Only the start and end of the line are fixed, since the field between them is
                // the report's running number.
                Assert.Contains(printer.myImage.Spooler[1], line => line.StartsWith("RENKONTR;p01;") && line.EndsWith(";1360000136;GAMMA;Gamma sp. j.;;;ul. Wąska 6;33-136;Pleśna;"));
                printer.MyForm.Dispose();
            }
            finally
            {
                panel.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM renumeracja WHERE pole_old = 'K-136'; DELETE FROM kontr WHERE id = :k", "k", customer);
                // The file goes first because Directory.Delete needs the folder to be empty.
                File.Delete(csv);
                // Gone again: a "C:" folder in the working directory turns Mono's save dialogs for C:\ paths away.
                Directory.Delete(Path.GetDirectoryName(csv));
            }
        }
    }
}
