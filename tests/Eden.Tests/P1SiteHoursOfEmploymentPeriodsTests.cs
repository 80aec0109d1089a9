/*
 * Checks HS32, the contract's site hours, opened as the tab under the employment periods HR05V2 in
 * the edenhs32 module. The test sets P1's month to June 2026 and seeds a contract with two
 * engagements and two hour rows, one for May and one for June. It then checks, in order, how a
 * stay computes its days and rate, that an archived month refuses editing, and that a time-bank
 * row with BZ hours and no site is refused on save. The finally block deletes the contract's rows
 * even when an assert fails.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>HS32, the contract's hours on sites, as the tab below the employment periods HR05V2.</summary>
    [Collection("Eden")]
    public class P1SiteHoursOfEmploymentPeriodsTests
    {
        [Fact]
        public void Hs32CountsTheStayAndRateRefusesAnArchivedMonthAndABankRowWithHoursOrNoSite()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-01-01') RETURNING id");
            // The engagement from January has ds1mc 0 and ds3mc 31.5; the one from July has ds1mc
            // 40. A June stay falls under the January engagement and so takes 31.50.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, ds1mc, ds3mc) VALUES (:u, DATE '2026-01-01', 0, 31.5), (:u, DATE '2026-07-01', 40, 0)", "u", umowa);
            // May comes before P1's June, so this row belongs to an archived month and must refuse
            // editing.
            var may = EdenHost.Scalar("INSERT INTO ka_kontrakty_godziny (id_ka_umowy, rok_kal, mc_kal, rodzaj) VALUES (:u, 2026, 5, 'BZ') RETURNING id", "u", umowa);
            // The June row has site 1 set; it is the one edited for the stay.
            var june = EdenHost.Scalar("INSERT INTO ka_kontrakty_godziny (id_ka_umowy, rok_kal, mc_kal, rodzaj, id_ka_miejsce_prac) VALUES (:u, 2026, 6, 'BZ', 1) RETURNING id", "u", umowa);
            try
            {
                var form = P1PanelTests.OpenModule("edenhs32");
                // Sets the form's :modul to P1, the module whose month the seeded row sets.
                form.SaveView(":modul", "P1");
                P1PanelTests.ClickMenu(form, "MMP1HR05V2");
                var periods = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05V2");
                EdenPanels.SelectRow(periods, "id", umowa);
                var hours = EdenPanels.ShowTab(periods, "HS32");
                var controller = hours.ControlPanelController;

                // A stay from 3 to 7 June: five days, the rate of the engagement of that day (its ds3mc, ds1mc being 0).
                Assert.Equal("5 31.50", EdenPanels.EditRow(hours, june, "data_do", false, 3,
                    new object[] { "data_od", new DateTime(2026, 6, 3), "data_do", new DateTime(2026, 6, 7) }, "dni_pobytu", "stawka"));

                // May is before P1's month: no edit.
                EdenPanels.SelectRow(hours, "id", may);
                EdenHost.Dialogs.Clear();
                // "OK" answers the refusal message; IsEdit staying false shows the edit never
                // began.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.False(controller.IsEdit);
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("W archiwalnych miesiącach nie można poprawiać"));

                // A new row of June (the period's month) of the time bank with BZ hours and no site is not saved.
                EdenHost.Dialogs.Clear();
                // The new row must open without an error message and take the period's month, June
                // 2026.
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
                Assert.Equal("2026/6", controller.GetCellValue("rok_kal") + "/" + controller.GetCellValue("mc_kal"));
                // Kind BC with 8 BZ hours and no site breaks two save rules, so the save below
                // raises two messages.
                controller.SetCellValue("rodzaj", "BC");
                controller.SetCellValue("godziny_bz", 8m);
                EdenHost.Dialogs.Clear();
                PanelAddTests.SetActiveWindow(hours.MyForm.Handle);
                hours.Grid?.Focus();
                // The two "OK" answers close the two refusal messages.
                EdenPanels.Click(hours, "TBSTDSAVE", "OK", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Uzupełnij pole kontrakty"));
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Dla Banku Czasu pola 'Godziny BZ' i 'Godziny BC dodane' powinny być puste"));
                // Still the two seeded rows: the new row was not saved.
                Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ka_kontrakty_godziny WHERE id_ka_umowy = :u", "u", umowa));
                controller.CancelEdit();
                form.Dispose();
            }
            finally
            {
                // Deletes child rows before the contract so its hours and engagements go with it.
                EdenHost.Execute("DELETE FROM ka_kontrakty_godziny WHERE id_ka_umowy = :u; DELETE FROM ka_angaze WHERE id_ka_umowy = :u; DELETE FROM ka_umowy WHERE id = :u", "u", umowa);
            }
        }
    }
}
