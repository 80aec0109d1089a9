using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An employment entered on P1's Kadry > Zatrudnienie (HR11) as a user enters it.</summary>
    [Collection("Eden")]
    public class P1EmploymentEntryTests
    {
        /// <summary>
        /// Dodaj on HR11, the employee, department, start and basic days and hours typed, the id cell clicked
        /// last and its number typed anew (still in its edit), Zapisz: the employment is stored (HR11 shows besides its table's columns the
        /// employee's name and post, which are not written) and shown with his name.
        /// </summary>
        [Fact]
        public void AnEmploymentEnteredOnHr11IsStoredAndShownWithTheEmployee()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Zatrudniony', 'Adam', 'P') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr11add", "HR11");
            var controller = panel.ControlPanelController;
            try
            {
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                Assert.True(controller.IsNew, string.Join(" | ", EdenHost.Dialogs));
                controller.Position = controller.Count - 1;
                foreach (var (column, value) in new (string, object)[] { ("id_ka_perso", person), ("dzial", "ADM"), ("d_start", new DateTime(2026, 11, 1)), ("dni_podst_u", 21m), ("godz_podst_u", 168m) })
                {
                    EdenPanels.ChangeCell(panel, column, value);
                }
                // The id cell clicked and its number typed anew: Zapisz while it is still being edited.
                var grid = panel.Grid;
                var id = controller.GetCellValue("id");
                grid.CurrentCell.MoveTo(grid.Binder.PositionToRowIndex(controller.Position), grid.Binder.NameToColIndex("id"));
                grid.CurrentCell.BeginEdit();
                var box = (TextBox)grid.CurrentCell.Renderer.Control;
                box.SelectAll();
                foreach (var key in id.ToString())
                {
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
                }
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");

                Assert.False(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(id + " ADM 2026-11-01 21.00 168.00", EdenHost.Scalar("SELECT concat_ws(' ', id, dzial, d_start, dni_podst_u, godz_podst_u) FROM ka_umowy WHERE id_ka_perso = :p", "p", person));
                Assert.Equal("Zatrudniony Adam", controller.GetCellValue("nazwisko") + " " + controller.GetCellValue("imie"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_umowy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }

        /// <summary>
        /// Dodaj on HR11, the employee, department, basic days and hours entered, the start and end dates typed key by key
        /// into their cells (the end under d_end_umowy, the name the detail panels read), Zapisz with the end date's cell
        /// still being edited: the end date is stored in ka_umowy.d_end and shown again.
        /// </summary>
        [Fact]
        public void AnEmploymentsEndDateTypedOnHr11IsStored()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Odchodzacy', 'Jan', 'P') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr11end", "HR11");
            var controller = panel.ControlPanelController;
            var grid = panel.Grid;
            try
            {
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD");
                controller.Position = controller.Count - 1;
                foreach (var (column, value) in new (string, object)[] { ("id_ka_perso", person), ("dzial", "ADM"), ("dni_podst_u", 21m), ("godz_podst_u", 168m) })
                {
                    EdenPanels.ChangeCell(panel, column, value);
                }
                foreach (var (column, text) in new[] { ("d_start", "2026-12-01"), ("d_end_umowy", "2027-11-30") })
                {
                    grid.CurrentCell.MoveTo(grid.Binder.PositionToRowIndex(controller.Position), grid.Binder.NameToColIndex(column));
                    grid.Focus();
                    GridCellTypingTests.TypeKeys(grid, text);
                }
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");

                Assert.False(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("2026-12-01 2027-11-30", EdenHost.Scalar("SELECT concat_ws(' ', d_start, d_end) FROM ka_umowy WHERE id_ka_perso = :p", "p", person));
                Assert.Equal(new DateTime(2027, 11, 30), controller.GetCellValue("d_end_umowy"));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_umowy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }
    }
}
