/*
 * Checks how the compensation panel FR03 feeds its print. One test picks an envelope format in the
 * panel's report parameter grid, writes a letter template to a temporary export folder and starts
 * the print, then reads where the firm's address lands on the spooled page. The other test stores
 * two heading versions of kind K and checks that only the unnamed version's lines are printed.
 * Both tests log in through F1AlgorTests, insert their own rows, open the panel, select the
 * compensation row and dispose the panel's form at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A panel's report parameters: FR03's "Parametry raportu" (OpenSel, its routine A99) read by the reports started from FR03.</summary>
    [Collection("Eden")]
    public class F1ReportPanelParametersTests
    {
        [Fact]
        public void Fr03EnvelopeFormatPickedInItsReportParametersPutsTheCompensationPrintsAddressInTheWindow()
        {
            F1AlgorTests.LogIn();
            var firm = EdenHost.Scalar("INSERT INTO kontr (nr_kontr, nazwa1, ulica, kod, miejsce) VALUES ('K-ENV', 'Koperta Sp. z o.o.', 'Długa 1', '30-001', 'Kraków') RETURNING id");
            var party = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", firm);
            var compensation = EdenHost.Scalar("INSERT INTO ks_kompensata (numer, data, id_kontr_perso1) VALUES ('K/ENV/1', DATE '2026-03-09', :p) RETURNING id", "p", party);
            var panel = F1AlgorTests.OpenPanel("MMF1FR03", "FR03");
            EdenPanels.SelectRow(panel, "id", compensation);

            // The toolbar button opens the parameter window, whose grid is then found by its
            // control name. The envelope format has to be picked there before the print item is
            // clicked, because the print is expected to use it.
            EdenPanels.Click(panel, "TBFR03PARRAP");
            var grid = (MySelectionGrid)panel.MyForm.Controls.Find("ParRapGrid", true).Single();
            ReportParametersEnteredTests.Pick(grid, "Format koperty z okienkiem", "DLL 110 x 220 okienko L 35 x 90");
            // The program's configuration is reached by reflection on the static field EdenConfig
            // of Eden.Program. This lets the test swap its Paths and put them back afterwards.
            var config = (EdenConfig)typeof(EdenConfig).Assembly.GetType("Eden.Program").GetField("EdenConfig").GetValue(null);
            var paths = config.Paths;
            var directory = Path.Combine(Path.GetTempPath(), "eden-fr03-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                // The firm's letter template in its export folder (eden.cfg's first path).
                File.WriteAllText(Path.Combine(directory, "KOMPENSATA.RTF"), @"{\rtf1 ##KOMPENSATA1 Uprzejmie informujemy o kompensacie z dnia <<data>>. ##KOMPENSATA2}");
                // Paths gets a single entry, the temporary folder ending in a directory separator.
                // The saved array is restored in the finally block, because the tests share the
                // Eden collection and a leftover path would reach later tests.
                config.Paths = new[] { directory + Path.DirectorySeparatorChar };
                // The print item clicked right after, the focus still in the parameter window.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                // The print item is looked up by its menu name and clicked like a user click,
                // wrapped in EdenPanels.WithAnswers.
                EdenPanels.WithAnswers(() => { ((ToolStripItem)EdenPanels.FindItem(panel, "F1FR03BFR03DRU")).PerformClick(); return true; });
            }
            finally
            {
                // The active window reset and the folder deletion run even if the click throws.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                config.Paths = paths;
                Directory.Delete(directory, true);
            }

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The printer is not returned by the click, so it is found by control name on the
            // FR03_BFR03DRU form inside the panel's form. Spooler[1] is the page keyed 1.
            var printer = (MyPrinter)panel.MyForm.Controls.Find("FR03_BFR03DRU", true).Single().Controls.Find("PRINTER", true).Single();
            // The address moved left and down into a DLL envelope's window (x 96 - 66, y 30 + 33).
            Assert.Equal("BFR03DRU;STR;Koperta Sp. z o.o.;Verdana;10;1;0;0;0;30;63;0;0;", printer.myImage.Spooler[1].Single(l => l.Contains("Koperta Sp.")));
            panel.MyForm.Dispose();
        }

        /// <summary>The compensation print takes its heading lines from the unnamed version of kind K alone, not from every version.</summary>
        [Fact]
        public void Bfr03druPrintsTheHeadingLinesOfOneVersionOnly()
        {
            F1AlgorTests.LogIn();
            // This compensation has no party, so what the test checks depends on the stored
            // heading versions.
            var compensation = EdenHost.Scalar("INSERT INTO ks_kompensata (numer, data) VALUES ('K/VER/1', DATE '2026-03-10') RETURNING id");
            // There are two description sets of kind K, one with no version and one with version
            // '2', and each has a heading line at position A. A print that read every version
            // would show both texts.
            var basic = EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz) VALUES ('K') RETURNING id");
            var second = EdenHost.Scalar("INSERT INTO ks_opisy_druk (rodz, wersja) VALUES ('K', '2') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_opisy_druk_poz (id_ks_opisy_druk, pozycja, nadruk, lporz) VALUES (:b, 'A', 'Naglowek podstawowy', 1), (:s, 'A', 'Naglowek drugi', 1)", "b", basic, "s", second);
            var panel = F1AlgorTests.OpenPanel("MMF1FR03", "FR03");
            EdenPanels.SelectRow(panel, "id", compensation);

            var printer = EdenPanels.RunReportItem(panel, "F1FR03BFR03DRU", false);

            // Lines from all pages are gathered without ordering, because only their text is
            // checked here.
            var lines = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.Contains("Naglowek")).ToList();
            // The Count > 0 check stops the test from passing when no heading is printed at all.
            // The failure message lists the lines together with any dialogs.
            Assert.True(lines.Count > 0 && lines.All(l => l.Contains("Naglowek podstawowy")), string.Join(" | ", lines.Concat(EdenHost.Dialogs)));
            panel.MyForm.Dispose();
        }
    }
}
