/*
 * Tests part 004's panel jobs by filling the tables, opening the panel as a new B1 user, selecting
 * rows or typing toolbar values and clicking items with queued answers. Each test then reads the
 * database or the grid to check the result. The two report tests share Generate, which picks a
 * stored report on DR02D's toolbar, runs BDR02GEN and opens the saved workbook with Syncfusion
 * XlsIO for the check. Each report name carries the clock's ticks, so each run writes its own
 * report rows and file.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 004's panel-bound jobs: the budget execution panel DR02 and a machine's location change (Sit).</summary>
    [Collection("Eden")]
    public class B1BudgetAndMachineLocationTests
    {
        [Fact]
        public void Pkps09zMovesTheChosenMachineToALocationOfTheToolbarsGroup()
        {
            var machine = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 7001', 'Dźwig Liebherr') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 7002', 'Walec') RETURNING id");
            // The group id is derived from the machine's id (machine 5 gives group 75), so runs
            // against the same database do not share a group.
            var group = 70 + Convert.ToInt64(machine);
            var hala = EdenHost.Scalar("INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods, opis) VALUES (:g, 'L2', 'Hala B') RETURNING id", "g", group);
            // L1 belongs to the toolbar's group and L3 to the next group (group + 1). The pick
            // list should therefore offer L1 and L2 but not L3, and the answer "L2 - Hala B"
            // chooses one of them.
            EdenHost.Execute("INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods, opis) VALUES (:g, 'L1', 'Plac'), (:h, 'L3', 'Baza')", "g", group, "h", group + 1);
            var panel = B1PanelTests.Open("edenpkpsb1", "MMB1PKPS09", "PKPS09");
            // The panel's toolbar holds the group of locations (PKPS09_GRSPRZ).
            W1RegisterStocktakingTests.Type(panel, "GRSPRZ", group.ToString());
            // Only this row is selected, so the second machine serves as the row the job must
            // leave untouched.
            EdenPanels.SelectRow(panel, "id", machine);
            EdenHost.Dialogs.Clear();

            // Yes to the question, then the location chosen from the group's list.
            EdenPanels.Click(panel, "B1PKPS09Z", "Yes", "L2 - Hala B");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zmienić lokalizację dla KR 7001 - Dźwig Liebherr ?") && dialogs.Contains("Wybierz nową lokalizacje"), dialogs);
            // The chosen machine now points at Hala B's id, while the other machine's location
            // stays NULL (DBNull).
            Assert.Equal(Convert.ToInt64(hala), Convert.ToInt64(EdenHost.Scalar("SELECT id_zallelor_slsprz FROM zallelor_slurz WHERE id = :id", "id", machine)));
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_zallelor_slsprz FROM zallelor_slurz WHERE id = :id", "id", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr02dxaSavesTheRefundAndRemarksTypedOnTheExecutionDocument()
        {
            EdenHost.Connect();
            var doc = EdenHost.Scalar("INSERT INTO wykon_dokum (kwota_refund, uwagi) VALUES (10, 'Stare') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO wykon_dokum (kwota_refund, uwagi) VALUES (20, 'Inny') RETURNING id");
            var panel = B1PanelTests.Open("edendr02xb1", "MMB1DR02DXA", "DR02DXA");
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();
            // BeginEdit runs inside WithAnswers so that any dialog it shows is answered; the cells
            // are then set on the edited row.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });
            panel.ControlPanelController.SetCellValue("kwota_refund", 125.40m);
            panel.ControlPanelController.SetCellValue("uwagi", "Zwrot częściowy");

            // The save item: the row's save rule (A09) writes the typed refund and remarks to the document.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            // The form's window is made active and the grid focused before the save click. The
            // active window is cleared again right after the click.
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The typed 125.40m is stored and read back with two decimals; the unselected document
            // keeps 20.00 and its remark.
            Assert.Equal("125.40 Zwrot częściowy", EdenHost.Scalar("SELECT kwota_refund || ' ' || uwagi FROM wykon_dokum WHERE id = :id", "id", doc));
            Assert.Equal("20.00 Inny", EdenHost.Scalar("SELECT kwota_refund || ' ' || uwagi FROM wykon_dokum WHERE id = :id", "id", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr02dOutsideBranchZHidesTheTaxIdColumnsAndKeepsTheContractorOnes()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO wykon_dokum (uwagi) VALUES ('Dokument')");
            // The branch is that of the first licence row (the demonstration company's, none: an empty letter).
            Assert.Equal("", EdenHost.Scalar("SELECT idoddz FROM iksys.nf_cnf LIMIT 1"));
            EdenHost.Dialogs.Clear();

            // Opening the panel runs its A00.
            var panel = B1PanelTests.Open("edendr02b1", "MMB1DR02D", "DR02D");

            // Only the messages of the definitions' reload.
            Assert.True(EdenHost.Dialogs.All(d => d.Contains("ED_primo został wygenerowany") || d.Contains("Odświeżanie obiektów zostało zakończone")), string.Join(" | ", EdenHost.Dialogs));
            // HideCols is looked up by column name; True means hidden. The three tax-id columns
            // are hidden, and zlepr and id_kontr_perso_kb stay visible.
            var hidden = panel.Grid.Model.HideCols;
            Assert.Equal(new[] { "nip:True", "nip_dok:True", "sd_kb:True", "zlepr:False", "id_kontr_perso_kb:False" },
                new[] { "nip", "nip_dok", "sd_kb", "zlepr", "id_kontr_perso_kb" }.Select(c => c + ":" + hidden[c]));
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Bdr02genWritesTheSpreadsheetReportNamedOnTheToolbarWithItsTextAndQueryRows()
        {
            EdenHost.Connect();
            var name = "Zwroty B1 " + DateTime.Now.Ticks;
            // Two rows match the query's LIKE 'Zwrot _' pattern; ORDER BY uwagi puts Zwrot A
            // (12.50) before Zwrot B (7).
            EdenHost.Execute("INSERT INTO wykon_dokum (uwagi, kwota_refund) VALUES ('Zwrot B', 7), ('Zwrot A', 12.50)");
            // The report: a bold title in A1 and, from A3, a query's column names and rows (style "Empty": no header row).
            EdenHost.Execute("WITH r AS (INSERT INTO raporty (nazwa) VALUES (:n) RETURNING id), " +
                "s AS (INSERT INTO raporty_style (name, bold) VALUES ('Tytuł', true), ('Tabela', false) RETURNING id, name) " +
                "INSERT INTO raporty_obiekty (id_raporty, id_raporty_style, lp, range, function, parameter) SELECT r.id, s.id, v.lp, v.range, v.function, v.parameter " +
                "FROM r, s JOIN (VALUES (1, 'Tytuł', 'A1', 0, 'Zwroty'), (2, 'Tabela', 'A3', 2, " +
                "'SELECT uwagi, kwota_refund FROM wykon_dokum WHERE uwagi LIKE ''Zwrot _'' ORDER BY uwagi')) v (lp, style, range, function, parameter) ON v.style = s.name",
                "n", name);

            // The expected layout is the title in A1, the column names in row 3 and the sorted
            // rows in 4 and 5. Amounts are read back as doubles (12.5, 7.0).
            Generate(name, sheet => Assert.Equal(new object[] { "Zwroty", "uwagi", "kwota_refund", "Zwrot A", 12.5, "Zwrot B", 7.0 }, new[]
            {
                sheet.GetValueRowCol(1, 1), sheet.GetValueRowCol(3, 1), sheet.GetValueRowCol(3, 2),
                sheet.GetValueRowCol(4, 1), sheet.GetValueRowCol(4, 2), sheet.GetValueRowCol(5, 1), sheet.GetValueRowCol(5, 2),
            }));
        }

        [Fact]
        public void Bdr02genKeepsAFormulasZeroInEveryCellOfItsRange()
        {
            EdenHost.Connect();
            var name = "Zwroty zero B1 " + DateTime.Now.Ticks;
            EdenHost.Execute("WITH r AS (INSERT INTO raporty (nazwa) VALUES (:n) RETURNING id), " +
                "s AS (INSERT INTO raporty_style (name, bold) VALUES ('Empty', false) RETURNING id) " +
                "INSERT INTO raporty_obiekty (id_raporty, id_raporty_style, lp, range, function, parameter) " +
                "SELECT r.id, s.id, 1, 'C4:C5', 1, '=IF(B4>0,B4,0)' FROM r, s", "n", name);

            // The one formula object fills C4:C5, and its relative reference moves with the row:
            // C4 holds IF(B4>0,B4,0) and C5 holds IF(B5>0,B5,0).
            Generate(name, sheet => Assert.Equal(new[] { "IF(B4>0,B4,0)", "IF(B5>0,B5,0)" }, new[] { sheet.Range["C4"].Formula, sheet.Range["C5"].Formula }));
        }

        /// <summary>DR02D's toolbar report picked by name and BDR02GEN run; the save dialog offers the report's name in the
        /// user's folder and Save keeps it. check reads the file's first sheet.</summary>
        static void Generate(string name, Action<Syncfusion.XlsIO.IWorksheet> check)
        {
            // A fresh DR02D panel each time; the report is chosen by typing its name into the
            // toolbar's raporty field.
            var panel = B1PanelTests.Open("edenbdr02gen", "MMB1DR02D", "DR02D");
            W1RegisterStocktakingTests.Type(panel, "raporty", name);
            // The path where the save dialog's default is expected: the report's name plus .xlsx
            // in the user's Personal folder.
            var file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name + ".xlsx");
            EdenHost.Dialogs.Clear();
            // The single answer "Save" accepts the offered file name.
            EdenPanels.Click(panel, "B1BDR02GEN", "Save");
            using (var engine = new Syncfusion.XlsIO.ExcelEngine())
                check(engine.Excel.Workbooks.Open(file).Worksheets[0]);
            // The file is removed after the check so that later runs find no earlier workbook.
            System.IO.File.Delete(file);
            panel.MyForm.Dispose();
        }
    }
}
