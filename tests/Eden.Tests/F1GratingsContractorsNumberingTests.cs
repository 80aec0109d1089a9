/*
 * Drives the KSKONTR_KR contractors panel through its tool strip fields and save button, then
 * checks the row stored in kontr. Type sets a strip field's text inside WithAnswers, so its
 * text-changed rule runs. AddAndSave adds a row, sets skrot, activates the window and focuses the
 * grid before clicking TBSTDSAVE, then returns the messages. Each test reads the next contractor
 * number from iksys.numer_kontr('') before saving and compares it with what was stored. The
 * finally block disposes the form and deletes the test's row by its short name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' contractors KSKONTR_KR (Rozrachunki) with its own script and its tool strip's fields KSKONTR_KR_anip, KSKONTR_KR_anumer.</summary>
    [Collection("Eden")]
    public class F1GratingsContractorsNumberingTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Types the text into the tool strip's field (its text-changed rule, A05, runs).</summary>
        private static void Type(MyControlPanel panel, string name, string text)
        {
            // Single searches every item of every strip, so the name must match exactly one item
            // or the call throws.
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).Text = text);
        }

        private static MyControlPanel Open()
        {
            F1AlgorTests.LogIn();
            return F1AlgorTests.OpenPanel("MMF1KSKONTR_KR", "KSKONTR_KR");
        }

        /// <summary>Adds a row with the short name given and saves it with the strip's save button; returns the dialogs.</summary>
        private static string AddAndSave(MyControlPanel panel, string skrot)
        {
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            // The new row is added with "OK" ready for any message it raises.
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
            controller.SetCellValue("skrot", skrot);
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            return Dialogs();
        }

        [Fact]
        public void ANewContractorTakesTheTaxNumberTypedOnTheStripAndTheNextNumber()
        {
            var panel = Open();
            try
            {
                var count = panel.ControlPanelController.Count;
                // The strip's fields hand on to KSKONTR_KR_askrot, which no file holds: the list stays as it was.
                Type(panel, "KSKONTR_KR_anumer", "0000");
                Type(panel, "KSKONTR_KR_anip", "5259990771");
                Assert.Equal(count, panel.ControlPanelController.Count);

                // This is the number the save should give, read beforehand so the two can be
                // compared.
                var next = (string)EdenHost.Scalar("SELECT iksys.numer_kontr('')");
                var dialogs = AddAndSave(panel, "Kratownik771");
                // nr_kontr, nip and nazwa1 are joined with |: nip comes from the strip field and
                // nazwa1 from the short name.
                Assert.True((next + "|5259990771|Kratownik771").Equals(
                    EdenHost.Scalar("SELECT nr_kontr || '|' || nip || '|' || nazwa1 FROM kontr WHERE skrot = 'Kratownik771'")), dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                // Runs even when an assertion fails, so the fixed short name is free for the next
                // run.
                EdenHost.Execute("DELETE FROM kontr WHERE skrot = 'Kratownik771'");
            }
        }

        [Fact]
        public void AnEmptyTaxNumberTakesTheContractorsNumberAndANumberOfAnotherLengthIsRefused()
        {
            var panel = Open();
            try
            {
                var next = (string)EdenHost.Scalar("SELECT iksys.numer_kontr('')");
                var dialogs = AddAndSave(panel, "Kratownik772");
                // With no tax number typed, nip takes the same value as nr_kontr.
                Assert.True((next + "|" + next).Equals(EdenHost.Scalar("SELECT nr_kontr || '|' || nip FROM kontr WHERE skrot = 'Kratownik772'")), dialogs);

                var id = EdenHost.Scalar("SELECT id FROM kontr WHERE skrot = 'Kratownik772'");
                // The list is reloaded so the saved row can be found and selected by id.
                panel.ControlPanelController.ReloadData(true);
                EdenPanels.SelectRow(panel, "id", id);
                var controller = panel.ControlPanelController;
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                // "772" is three characters, a different length from the numbers numer_kontr hands
                // out.
                controller.SetCellValue("nr_kontr", "772");
                EdenHost.Dialogs.Clear();
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                Assert.Contains("Niewłaściwa długość numeru księgowego - Popraw!!", Dialogs());
                // The refused save leaves the stored number as it was.
                Assert.Equal(next, EdenHost.Scalar("SELECT nr_kontr FROM kontr WHERE id = :id", "id", id));
                // Cancelled so the rejected value does not stay in the edited row.
                controller.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kontr WHERE skrot = 'Kratownik772'");
            }
        }
    }
}
