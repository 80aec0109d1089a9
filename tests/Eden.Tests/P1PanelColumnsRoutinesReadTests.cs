/*
 * Checks three panels whose own routines fill columns from other rows. Saving an edited reversed
 * list in PN02 must copy its payout date, correction date, year and month into the list's archive
 * row, and the correction date into its absence row. Adding in PA12 must copy the employment type
 * and payout date from the selected row. Adding in HR11P1 under an employment must date the new
 * row from the employment's start. All of them share one list and one employment, which the
 * finally block deletes together with the rows the panels added.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's panels whose own routines read columns of their row (331): PN02's payout dates on a reversed
    /// list, PA12's payout date taken from the row above, HR11P1's first row dated from its employment's start.</summary>
    [Collection("Eden")]
    public class P1PanelColumnsRoutinesReadTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Makes the panel's window active, focuses its grid when it has one, clicks the standard
        /// save item with "OK" ready as the answer, then clears the active window again.
        /// </summary>
        private static void Save(MyControlPanel panel)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void Pn02PutsAReversedListsPayoutDatesInItsArchivePa12TakesThePayoutDateAboveHr11p1TheEmploymentsStart()
        {
            EdenHost.Connect();
            // storno true makes this the reversed list; the archive and absence rows both point at
            // it through id_pl_listy, so the save can reach them.
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, d_wyplaty, storno) VALUES (331, DATE '2026-05-10', true) RETURNING id");
            var archive = EdenHost.Scalar("INSERT INTO pl_bparch (id_pl_listy, d_wyplaty) VALUES (:l, DATE '2026-05-10') RETURNING id", "l", list);
            var absence = EdenHost.Scalar("INSERT INTO ka_kurch (id_pl_listy) VALUES (:l) RETURNING id", "l", list);
            // An employment without a person, starting 1 February 2026; HR11P1's new row is
            // expected to get exactly this date.
            var umowy = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-02-01') RETURNING id");
            // This is the row PA12 copies from: type P and payout date 28 May 2026.
            var above = EdenHost.Scalar("INSERT INTO pl_bparch_kor (id_ka_umowy, zlepr, rodzaj_um, d_wyplaty) VALUES (:u, 'P', 'P', DATE '2026-05-28') RETURNING id", "u", umowy);
            try
            {
                var panel = P1PanelTests.OpenShipped("edenpn02dk", "PN02");
                var controller = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", list);
                Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), Dialogs);
                controller.SetCellValue("d_wyplaty", new DateTime(2026, 5, 12));
                controller.SetCellValue("d_kor", new DateTime(2026, 6, 3));
                controller.SetCellValue("rok_dot", 2026);
                controller.SetCellValue("mc_dot", 4);
                EdenHost.Dialogs.Clear();
                Save(panel);
                Assert.DoesNotContain("Błąd", Dialogs);
                // The archive takes the new payout date 12 May, the correction date 3 June and
                // 2026/4 from rok_dot and mc_dot.
                Assert.Equal("2026-05-12 2026-06-03 2026/4", EdenHost.Scalar("SELECT d_wyplaty || ' ' || d_kor || ' ' || rok_dot || '/' || mc_dot FROM pl_bparch WHERE id = :a", "a", archive));
                // The absence row gets 3 June, which is the correction date, not the new payout
                // date.
                Assert.Equal("2026-06-03", EdenHost.Scalar("SELECT d_wyplaty::text FROM ka_kurch WHERE id = :k", "k", absence));
                panel.MyForm.Dispose();

                panel = P1PanelTests.OpenShipped("edenpa12dw", "PA12");
                controller = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", above);
                EdenHost.Dialogs.Clear();
                // With the source row selected, adding creates a row that takes its values; only
                // the employment is set by hand below.
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(controller.IsEdit, Dialogs);
                controller.SetCellValue("id_ka_umowy", umowy);
                Save(panel);
                Assert.False(controller.IsEdit, Dialogs);
                // id <> :a leaves out the source row, so only the added row is listed, with type P
                // and the 28 May date copied over.
                Assert.Equal("P 2026-05-28", EdenHost.Scalar("SELECT string_agg(rodzaj_um || ' ' || d_wyplaty, ',') FROM pl_bparch_kor WHERE id_ka_umowy = :u AND id <> :a", "u", umowy, "a", above));
                panel.MyForm.Dispose();

                var employments = P1PanelTests.OpenShipped("edenhr11p1dk", "HR11");
                EdenPanels.SelectRow(employments, "id", umowy);
                EdenPanels.Click(employments, "TBHR11PODATKI");
                panel = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11P1");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Save(panel);
                // string_agg would list several dates if more than one tax row were saved; exactly
                // one, equal to the employment's start, is expected.
                Assert.Equal("2026-02-01", EdenHost.Scalar("SELECT string_agg(d_od::text, ',') FROM pl_podatki WHERE id_ka_umowy = :u", "u", umowy));
                Assert.DoesNotContain("Błąd", Dialogs);
                employments.MyForm.Dispose();
            }
            finally
            {
                // P1PanelTests counts every payroll list.
                EdenHost.Execute("DELETE FROM pl_bparch_kor WHERE id_ka_umowy = :u; DELETE FROM pl_podatki WHERE id_ka_umowy = :u; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_kurch WHERE id_pl_listy = :l; "
                    + "DELETE FROM pl_bparch WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "u", umowy, "l", list);
            }
        }
    }
}
