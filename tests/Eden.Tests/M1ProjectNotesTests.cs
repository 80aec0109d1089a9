/*
 * Exercises the notes panel opened below a project on PRO00. One test adds a note to an open
 * project and then edits it; the other expects every add, edit and delete on a closed project's
 * notes to be refused. Save moves the grid's current cell onto the column being set, makes the
 * form active, sets the value and saves with OK answered, then asserts the panel left edit mode.
 * Each test inserts its own project and removes its notes and the project in finally.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A project's notes PRO00UWAGI below the project list PRO00, by its button "Uwagi" (234_m1_project_notes.sql).</summary>
    [Collection("Eden")]
    public class M1ProjectNotesTests
    {
        /// <summary>
        /// Joins every recorded dialog, so a failed assertion shows what was raised.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Sets the column's value in the row being edited, the current cell on it, and saves.</summary>
        private static void Save(MyControlPanel panel, string column, object value)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            var grid = panel.Grid;
            // Stays on the row and moves to the column: its name goes to the binder's field, then
            // to that field's grid column index.
            grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.FieldToColIndex(grid.Binder.NameToField(column)));
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.SetCellValue(column, value);
                panel.ControlPanelController.Save(panel);
                return true;
            }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            // A refused or failed save leaves the panel in edit mode, and the failure message then
            // lists the dialogs.
            Assert.False(panel.ControlPanelController.IsEdit, Dialogs);
        }

        [Fact]
        public void Pro00uwagiAddsAndEditsAnOpenProjectsNotes()
        {
            EdenHost.Connect();
            // Status 5 is an open project; the other test uses 100 for a closed one.
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2034, 5)");
            var projects = M1Shipped.Open("edenpro00uwagi", "PRO00");
            try
            {
                var notes = M1Shipped.Spec(projects, project, "M1PRO00UWAGI", "PRO00UWAGI");
                EdenPanels.Click(notes, "TBSTDADD", "OK");
                Assert.True(notes.ControlPanelController.IsEdit, Dialogs);
                Save(notes, "uwagi", "Klient prosi o termin");
                // The note is found by project, text and today's date, so the save must also have
                // filled data with current_date.
                var note = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM produkcja.projekt_uwagi WHERE id_projekt = :p AND uwagi = 'Klient prosi o termin' AND data = current_date", "p", project));

                EdenPanels.SelectRow(notes, "id", note);
                // Edits the note just saved, in the same panel.
                EdenPanels.WithAnswers(() => { notes.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.True(notes.ControlPanelController.IsEdit, Dialogs);
                Save(notes, "uwagi", "Termin uzgodniony");
                // Read from the database, so the new text must have been saved, not only set on
                // the panel.
                Assert.Equal("Termin uzgodniony", EdenHost.Scalar("SELECT uwagi FROM produkcja.projekt_uwagi WHERE id = :n", "n", note));
            }
            finally
            {
                projects.MyForm.Dispose();
                // Notes go before the project they point to through id_projekt; both statements
                // share :p.
                EdenHost.Execute("DELETE FROM produkcja.projekt_uwagi WHERE id_projekt = :p; DELETE FROM produkcja.projekt WHERE id = :p", "p", project);
            }
        }

        [Fact]
        public void Pro00uwagiRefusesAddingEditingAndDeletingAClosedProjectsNotes()
        {
            EdenHost.Connect();
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2035, 100)");
            // An existing note gives the edit and delete a row to be refused on.
            var note = Id("INSERT INTO produkcja.projekt_uwagi (id_projekt, uwagi) VALUES (:p, 'Odbiór')", "p", project);
            var projects = M1Shipped.Open("edenpro00uwagiz", "PRO00");
            try
            {
                var notes = M1Shipped.Spec(projects, project, "M1PRO00UWAGI", "PRO00UWAGI");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(notes, "TBSTDADD", "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                // The refused add leaves no new row in edit mode.
                Assert.False(notes.ControlPanelController.IsEdit);

                EdenPanels.SelectRow(notes, "id", note);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { notes.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                Assert.False(notes.ControlPanelController.IsEdit);

                EdenHost.Dialogs.Clear();
                // Yes confirms the delete prompt, OK closes the refusal.
                EdenPanels.Click(notes, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                // The note is still stored after the refused delete.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt_uwagi WHERE id_projekt = :p", "p", project)));
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_uwagi WHERE id_projekt = :p; DELETE FROM produkcja.projekt WHERE id = :p", "p", project);
            }
        }
    }
}
