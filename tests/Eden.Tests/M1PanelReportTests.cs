using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's label reports of the rows marked on their panel, run by their items on the shipped M1 panels.</summary>
    [Collection("Eden")]
    public class M1PanelReportTests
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

        /// <summary>The report's pages in order, each its drawing lines of the given kind without the report's name.</summary>
        private static List<List<string>> Pages(Eden.Src.Gui.Controls.MyPrinter printer, string kind)
        {
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return printer.myImage.Spooler.OrderBy(p => p.Key).Select(p => p.Value.Where(l => l.Split(';')[1] == kind).Select(l => l.Substring(l.IndexOf(';') + 1)).ToList()).ToList();
        }

        [Fact]
        public void Bpro00drunakPrintsTheLabelOfTheMarkedProjectOrElseOfTheCurrentOne()
        {
            EdenHost.Connect();
            var ids = new List<object>();
            var rejestr = EdenHost.Scalar("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('ET') RETURNING id");
            foreach (var nr in new[] { 3, 4, 7 })
            {
                ids.Add(EdenHost.Scalar("INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) VALUES (:r, 2024, :nr, 1) RETURNING id", "r", rejestr, "nr", nr));
            }
            var panel = M1Shipped.Open("edenpro00tl", "PRO00");
            // One marked, another current (a report of several pages in a shown window leaves the host crashing at its exit).
            Mark(panel, ids[2]);
            EdenPanels.SelectRow(panel, "id", ids[0]);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1BPRO00DRUNAK", false);

            // The marked project only (not the current one): the number padded to 4, the
            // sub-number, the register and the year, under its id as a Code 39 barcode.
            Assert.Equal(new[] { "0007.1/ET/2024" }, Pages(printer, "STR").Select(p => p.Single().Split(';')[1]));
            Assert.Equal(new[] { "BAR;0039;." + ids[2] + ";5;5;45;15;" }, Pages(printer, "BAR").Select(p => p.Single()));

            // Nothing marked: the current project's label alone.
            panel.Grid.Selections.Clear();
            EdenPanels.SelectRow(panel, "id", ids[1]);
            Assert.Equal(new[] { "0004.1/ET/2024" }, Pages(EdenPanels.RunReportItem(panel, "M1BPRO00DRUNAK", false), "STR").Select(p => p.Single().Split(';')[1]));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpkps09druPrintsTheMarkedVehiclesLabelsTwoInARowByRegistration()
        {
            EdenHost.Connect();
            var ids = new List<object>();
            foreach (var (nr, opis) in new[] { ("TL 9000C", "WALEC"), ("TL 1000A", "KOPARKA"), ("TL 5000B", "SPYCHARKA") })
            {
                ids.Add(EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES (:nr, :opis) RETURNING id", "nr", nr, "opis", opis));
            }
            var panel = M1Shipped.Open("edenpkps09tl", "PKPS09");
            Mark(panel, ids[0], ids[1]);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "M1BPKPS09DRU", false);

            // The marked vehicles only, by registration on one page: registration and description
            // centred on the label, the id as a Code 39 barcode; the first in the left column, the
            // second in the right one of the same row, each with its bottom cutting line under it
            // beside the line between the columns.
            var page = Assert.Single(Pages(printer, "STR"));
            Assert.Equal(new[] { "TL 1000A", "KOPARKA", "TL 9000C", "WALEC" }, page.Select(l => l.Split(';')[1]));
            Assert.Equal(new[] { "BAR;0039;%" + ids[1] + ";20;30;60;30;0;", "BAR;0039;%" + ids[0] + ";125;30;60;30;0;" }, Pages(printer, "BAR").Single());
            Assert.Equal(new[] { "LIN;0;74;105;74;0;0;0;1;", "LIN;105;0;105;74;0;0;0;1;", "LIN;105;74;210;74;0;0;0;1;", "LIN;105;0;105;74;0;0;0;1;" },
                Pages(printer, "LIN").Single());
            panel.MyForm.Dispose();
        }
    }
}
