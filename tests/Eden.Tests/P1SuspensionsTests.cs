/*
 * Checks that menu item MMP1BHF02 copies contract suspensions into the absence table ka_kurch. A
 * contract gets two suspensions: one from 20 May to 10 June, one from 1 to 5 July. The module's
 * working month in iksys.moduly is June 2026. With the form's month switched to May, the copy is
 * refused and nothing is written. Back in June, the copy is run twice.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's copying of the contracts' suspensions into the absences (BHF02 on the Kadry menu).</summary>
    [Collection("Eden")]
    public class P1SuspensionsTests
    {
        [Fact]
        public void TheWorkingMonthsPartOfEachSuspensionBecomesAnAbsenceOnceAndNotInAnArchivedMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kruk', 'Jan') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2020-01-01') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ka_zawieszenia (id_ka_umowy, kuide, d_od, d_do) VALUES (:u, 'ZW', '2026-05-20', '2026-06-10'), (:u, 'ZW', '2026-07-01', '2026-07-05')", "u", contract);
            var form = P1PanelTests.OpenModule("edenzawp1");
            // Joins the contract's absences ordered by start date; the last field is "t" when the
            // row carries the contract's person. With no rows string_agg yields NULL, which
            // Convert.ToString turns into an empty string.
            Func<string> absences = () => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', kuide, d_od, d_do, rok, mc, id_ka_perso = :p), ' ' ORDER BY d_od) FROM ka_kurch WHERE id_ka_umowy = :u", "u", contract, "p", person));
            try
            {
                // An archived month refuses.
                form.SaveView(":mcKal", 5);
                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF02", "OK");
                Assert.Contains("W archiwalnych miesiącach nie można wykonywać przepisywania zawieszeń", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(string.Empty, absences());
                // June is restored so the next runs are accepted.
                form.SaveView(":mcKal", 6);

                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF02", "Yes");
                // The second run, also confirmed, must not add a second copy of the same
                // suspension.
                P1PanelTests.ClickMenu(form, "MMP1BHF02", "Yes");

                Assert.Contains("Czy przepisać zawieszenia do kartoteki nieobecności za", string.Join(" | ", EdenHost.Dialogs));
                // Only the June part of the first suspension is kept, 1 to 10 June. The July one
                // is left out, and the two runs leave a single row.
                Assert.Equal("ZW;2026-06-01;2026-06-10;2026;6;t", absences());
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
