using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's reports of the rows marked on a named panel, run by their items on the shipped M1 panels.</summary>
    [Collection("Eden")]
    public class M1PanelReportCardsLabelsTests
    {
        /// <summary>Marks the rows whose ids are given on the panel's grid, each as its own range (Ctrl+click).</summary>
        private static void Mark(Eden.Src.Gui.Controls.MyControlPanel panel, params object[] ids)
        {
            panel.Grid.Selections.Clear();
            foreach (var id in ids)
            {
                EdenPanels.SelectRow(panel, "id", id);
                panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }
        }

        /// <summary>The report's single page: its drawing lines without the report's name.</summary>
        private static List<string> Page(Eden.Src.Gui.Controls.MyPrinter printer)
        {
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return Assert.Single(printer.myImage.Spooler).Value.Select(l => l.Substring(l.IndexOf(';') + 1)).ToList();
        }

        [Fact]
        public void Prs02druPrintsTheMarkedWorkersCardsByPersonnelNumber()
        {
            EdenHost.Connect();
            var ids = new List<object>();
            foreach (var (nr, nazwisko, login) in new[] { (30, "NOWAK JAN", "jnowak"), (10, "KOWAL EWA", "ekowal"), (20, "LIS ADAM", "alis"), (40, "WRONA OLA", "owrona") })
            {
                ids.Add(EdenHost.Scalar("INSERT INTO kraty.kr_pracownicy (nazwisko_imie, login, haslo, nr_ewidencyjny) VALUES (:n, :l, 'h' || :nr, :nr) RETURNING id", "n", nazwisko, "l", login, "nr", nr));
            }
            var panel = M1Shipped.Open("edenprs02tl", "PRS02");
            // Three marked, a fourth current (four cards would end the page and start a second one).
            Mark(panel, ids[0], ids[1], ids[2]);
            EdenPanels.SelectRow(panel, "id", ids[3]);
            EdenHost.Dialogs.Clear();

            var page = Page(EdenPanels.RunReportItem(panel, "M1PRS02DRU", false));

            // The marked workers only, by personnel number, two cards to a row: a frame with the
            // logo, the first name over the surname (centred, so their x is the font's), login and
            // password joined by "$" as a Code 39 barcode, its text covered by a white box.
            Assert.Equal(new[] { "EWA;60", "KOWAL;70", "ADAM;60", "LIS;70", "JAN;210", "NOWAK;220" },
                page.Where(l => l.StartsWith("STR;")).Select(l => l.Split(';')[1] + ";" + l.Split(';')[9]));
            Assert.Equal(new[]
            {
                "REC;20;20;70;100;0;0;0;1;", "EMF;25;25;30;18;LogoEMF;", "BAR;0039;ekowal$h10;30;100;50;16;", "BOX;30;113;50;3;255;255;255;",
                "REC;120;20;70;100;0;0;0;1;", "EMF;125;25;30;18;LogoEMF;", "BAR;0039;alis$h20;130;100;50;16;", "BOX;130;113;50;3;255;255;255;",
                "REC;20;170;70;100;0;0;0;1;", "EMF;25;175;30;18;LogoEMF;", "BAR;0039;jnowak$h30;30;250;50;16;", "BOX;30;263;50;3;255;255;255;",
            }, page.Where(l => !l.StartsWith("STR;")));

            // Nothing marked: the current worker's card alone.
            panel.Grid.Selections.Clear();
            EdenPanels.SelectRow(panel, "id", ids[3]);
            Assert.Equal(new[] { "OLA", "WRONA" }, Page(EdenPanels.RunReportItem(panel, "M1PRS02DRU", false)).Where(l => l.StartsWith("STR;")).Select(l => l.Split(';')[1]));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KodyqrRefusesSeveralMarkedPackagesBeforeItsQuery()
        {
            EdenHost.Connect();
            var ids = new List<object>();
            foreach (var nr in new[] { 1, 2 })
            {
                ids.Add(EdenHost.Scalar("INSERT INTO kraty.kr_paczki (paczkanr) VALUES (:nr) RETURNING id", "nr", nr));
            }
            var panel = M1Shipped.Open("edenpaczkitl", "PACZKI2POZ");
            Mark(panel, ids[0], ids[1]);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1KODYQR", false);

            // A marked package other than the current one: the message, and no label (the label
            // query, on kraty.wydryk_qr, which no sql file defines, is not reached).
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wydruk działa tylko na pojedyńczej paczce nie na paczkach zaznaczonych"));
            Assert.Empty(printer.myImage.Spooler);
            panel.MyForm.Dispose();
        }
    }
}
