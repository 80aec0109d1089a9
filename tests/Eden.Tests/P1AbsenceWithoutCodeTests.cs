/*
 * Enters an absence with no absence code on Kadry > Nieobecności (PR14C) for an agreement seeded
 * by SQL, then changes its end date and deletes it. After each step it reads ka_kurch for the
 * employment: after the change it expects one row carrying the new end date, and after the delete
 * none.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An absence entered on Kadry > Nieobecności with no absence code, changed and deleted there: its employment's absence follows it.</summary>
    [Collection("Eden")]
    public class P1AbsenceWithoutCodeTests
    {
        [Fact]
        public void AnAbsenceWithNoCodeChangedAndDeletedLeavesNoEmploymentAbsence()
        {
            // A new user and firm are created for each run.
            EdenHost.LogInNewUser("edenkurch159", "Karol Kodowy", "Kur#2026chK", "Firma Bezkodowa", "Sopot", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('B-159', 'Bezkodowy', 'Piotr', 'P') RETURNING id");
            var umowy = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", perso);
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, rodzaj_um, numer, zlepr, d_od) VALUES (:u, :p, 'P', '9', 'P', DATE '2026-01-01') RETURNING id",
                "u", umowy, "p", perso);
            var absences = EdenPanels.OpenModuleTab("MMMODP1", "MMP1PR14C", "PR14C");
            PanelAddTests.SetActiveWindow(absences.MyForm.Handle);
            try
            {
                absences.Grid.Focus();
                EdenPanels.Click(absences, "TBSTDADD");
                // The new row is taken to be the last one, so the position is moved there before
                // its cells are changed.
                absences.ControlPanelController.Position = absences.ControlPanelController.Count - 1;
                // No kuide is set; the absence is saved with only its agreement and dates.
                EdenPanels.ChangeCell(absences, "id_ka_umowa", umowa);
                EdenPanels.ChangeCell(absences, "d_od", new DateTime(2026, 12, 7));
                EdenPanels.ChangeCell(absences, "d_do", new DateTime(2026, 12, 9));
                EdenPanels.Click(absences, "TBSTDSAVE", "OK", "OK");
                // The saved absence is found through its agreement, which only this run's seeded
                // agreement has.
                var absence = EdenHost.Scalar("SELECT id FROM ka_kurchb WHERE id_ka_umowa = :u", "u", umowa);

                EdenPanels.SelectRow(absences, "id", absence);
                EdenPanels.ChangeCell(absences, "d_do", new DateTime(2026, 12, 11));
                EdenPanels.Click(absences, "TBSTDSAVE", "OK", "OK");
                // string_agg joins every d_do with '|', so a single new end date proves that
                // exactly one row exists and that it was updated; a stale second row would add a
                // second date.
                Assert.Equal("2026-12-11", EdenHost.Scalar("SELECT string_agg(d_do::text, '|') FROM ka_kurch WHERE id_ka_umowy = :u", "u", umowy));

                EdenPanels.SelectRow(absences, "id", absence);
                EdenPanels.Click(absences, "TBSTDDELETE", "Yes");
                // Deleting the absence on the panel must remove every ka_kurch row of the
                // employment, leaving a count of 0.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ka_kurch WHERE id_ka_umowy = :u", "u", umowy));
            }
            finally
            {
                // Runs even when an assertion fails, clearing the active window before the form is
                // disposed.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                absences.MyForm.Dispose();
            }
        }
    }
}
