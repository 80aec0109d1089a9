using System;
using System.Collections.Generic;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The absence codes' kind typed on Słowniki > Kody nieobecności (KSKCSLOW), as "Urlopy i chorobowe" (SIKK02) reads it.</summary>
    [Collection("Eden")]
    public class P1AbsenceCodeKindTests
    {
        /// <summary>
        /// A leave code added on Kody nieobecności with its kind typed (U): an employee's absence of that code covering the
        /// day is listed by "Urlopy i chorobowe", which keeps the codes whose kind is not E.
        /// </summary>
        [Fact]
        public void ACodesKindTypedOnItsPanelListsItsAbsencesOnLeaveAndSickness()
        {
            EdenHost.LogInNewUser("edenkutyp154", "Kinga Kodowa", "Kod#2026yK154", "Firma Kodów", "Łódź", "DEM", 1);
            EdenHost.Execute("DELETE FROM ka_kcslow WHERE kuide = 'U154'");
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1KSKCSLOW", "KSKCSLOW");
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                foreach (var (column, text) in new[] { ("kuide", "U154"), ("kuop2", "Urlop 154"), ("kutyp", "U") })
                {
                    grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column));
                    grid.Focus();
                    GridCellTypingTests.TypeKeys(grid, text);
                }
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('P1K-154', 'Wypoczęta', 'Ola', 'P') RETURNING id");
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, rok, mc) VALUES (:u, :p, 'U154', DATE '2026-07-06', DATE '2026-07-10', 2026, 7)",
                "u", employment, "p", person);

            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPSIKK02", false,
                new Dictionary<string, object> { { "datastan", new DateTime(2026, 7, 8) } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(printer.myImage.Spooler[1], line => line.StartsWith("SIKK02;") && line.Contains(";Wypoczęta;Ola;Urlop 154;U;2026-07-06"));
            printer.MyForm.Dispose();
        }
    }
}
