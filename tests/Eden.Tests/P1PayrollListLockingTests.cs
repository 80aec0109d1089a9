/*
 * Drives the PN01 lock action and the PR10S edit guard against rows that each test seeds straight
 * into the database through EdenHost. Each test opens the shipped panel, selects rows by id,
 * clicks a tool strip item or calls the controller with canned dialog answers, and then reads back
 * the status columns and the text of the captured EdenHost.Dialogs. Dialogs are cleared before
 * each action so that only that action's messages are checked, and the finally blocks dispose the
 * form and delete the seeded list rows.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's locking of payroll lists (BPN01B1 on PN01's tool strip), the reverse of the unlocking in P1PanelTests, and what a lock keeps.</summary>
    [Collection("Eden")]
    public class P1PayrollListLockingTests
    {
        /// <summary>
        /// Three lock attempts run in a fixed order: list done under an archived month, list
        /// pending whose absence has no archive row, then list done in the working month, which is
        /// the only one that locks. The refusals come first because a successful lock changes the
        /// state they assert.
        /// </summary>
        [Fact]
        public void AListIsLockedWithItsPayoutsUnlessAnEmployeesAbsencesAreNotInTheArchiveOrTheMonthIsArchived()
        {
            EdenHost.Connect();
            // Deleting before inserting leaves exactly one P1 row, with working month 2026/6,
            // whatever earlier tests stored.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // Two payout lists of engagements, each with one employee's payout of 2026/06; both employees were absent,
            // only the second one's month is in the payroll archive.
            var pending = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, is_angaz) VALUES (51, false, 'P', true) RETURNING id");
            var done = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, is_angaz) VALUES (52, false, 'P', true) RETURNING id");
            var u1 = EdenHost.Scalar("INSERT INTO ka_umowy (d_start) VALUES ('2026-01-01') RETURNING id");
            var u2 = EdenHost.Scalar("INSERT INTO ka_umowy (d_start) VALUES ('2026-01-01') RETURNING id");
            EdenHost.Execute("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, nazwisko, imie, rok, mc, status_spec) VALUES (:l1, :u1, 'Kowalski', 'Jan', 2026, 6, false), (:l2, :u2, 'Nowak', 'Anna', 2026, 6, false)",
                "l1", pending, "u1", u1, "l2", done, "u2", u2);
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, rok, mc, d_od, d_do) VALUES (:u1, 2026, 6, '2026-06-03', '2026-06-05'), (:u2, 2026, 6, '2026-06-08', '2026-06-09')", "u1", u1, "u2", u2);
            // Both contracts have a June absence, and only u2 with list done gets a 2026/6 archive
            // row, so the refusal names Kowalski Jan and not Nowak Anna.
            EdenHost.Execute("INSERT INTO pl_bparch (id_ka_umowy, id_pl_listy, rok, mc) VALUES (:u2, :l2, 2026, 6)", "u2", u2, "l2", done);
            var panel = P1PanelTests.OpenShipped("edenlockp1", "PN01");
            // Returns every message shown by one lock click as a single line: dialogs are cleared
            // first, joined with " | ", and newlines become spaces so that a two-line message can
            // be matched by one pattern.
            Func<object, string> lockList = list =>
            {
                EdenPanels.SelectRow(panel, "id", list);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPN01BPN01B1", "OK");
                return string.Join(" | ", EdenHost.Dialogs).Replace("\n", " ");
            };
            // Yields "status/status_spec" for the list and its line; each list here has one line,
            // so the join gives one value, e.g. "false/false" before a lock and "true/true" after
            // it.
            Func<object, string> state = list => Convert.ToString(EdenHost.Scalar(
                "SELECT l.status || '/' || s.status_spec FROM pl_listy l JOIN pl_listy_spec s ON s.id_pl_listy = l.id WHERE l.id = :l", "l", list));
            try
            {
                // An archived month refuses.
                panel.MyForm.SaveView(":mcKal", 5);
                // The form's saved view :mcKal is set to 5, before the working month 6, so the
                // lock refuses as for an archived month and leaves both flags false.
                Assert.Contains("W archiwalnych miesiącach nie można blokować list płac", lockList(done));
                Assert.Equal("false/false", state(done));
                // Month 6 is restored before the next attempts; left at 5, they would meet the
                // archived-month refusal instead of the checks they test.
                panel.MyForm.SaveView(":mcKal", 6);

                // The " +" in the pattern accepts one or more spaces between the two parts of the
                // message, where lockList turned a newline into a space.
                Assert.Matches("Blokowanie niemożliwe +Występują nienaliczone nieobecności u pracownika Kowalski Jan", lockList(pending));
                Assert.Equal("false/false", state(pending));

                // An empty string means the lock showed no message at all; the next line shows
                // that it set both the list and its line.
                Assert.Equal(string.Empty, lockList(done));
                Assert.Equal("true/true", state(done));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy IN (:a, :b); DELETE FROM pl_bparch WHERE id_pl_listy = :b; DELETE FROM pl_listy WHERE id IN (:a, :b)", "a", pending, "b", done);
            }
        }

        /// <summary>
        /// Both lists are selected and locked by one click while the current row is the 'Z' list.
        /// The 'P' list is still refused for Lis Ewa's absence and the 'Z' list still locks, so
        /// each list's own kind decided its check.
        /// </summary>
        [Fact]
        public void EachSelectedListIsCheckedByItsOwnKindNotTheCurrentRowsKind()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // A payout list whose employee's absence is not in the archive, and a list of another kind.
            var payouts = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, is_angaz) VALUES (53, false, 'P', true) RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, is_angaz) VALUES (54, false, 'Z', true) RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (d_start) VALUES ('2026-01-01') RETURNING id");
            EdenHost.Execute("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, nazwisko, imie, rok, mc, status_spec) VALUES (:l, :u, 'Lis', 'Ewa', 2026, 6, false)", "l", payouts, "u", contract);
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, rok, mc, d_od, d_do) VALUES (:u, 2026, 6, '2026-06-03', '2026-06-05')", "u", contract);
            var panel = P1PanelTests.OpenShipped("edenlockp2", "PN01");
            try
            {
                panel.Grid.Selections.Clear();
                foreach (var list in new[] { payouts, other })
                {
                    EdenPanels.SelectRow(panel, "id", list);
                    // The current position is mapped to its grid row index, and that whole row is
                    // selected alongside the rows already selected.
                    panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
                }
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPN01BPN01B1", "OK");

                Assert.Contains("Występują nienaliczone nieobecności u pracownika Lis Ewa", string.Join(" | ", EdenHost.Dialogs));
                // Ordered by nr_listy, "53:false 54:true" means that payout list 53 stayed open
                // and list 54, of kind 'Z', was locked.
                Assert.Equal("53:false 54:true", EdenHost.Scalar("SELECT string_agg(nr_listy || ':' || status, ' ' ORDER BY nr_listy) FROM pl_listy WHERE id IN (:a, :b)", "a", payouts, "b", other));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :a; DELETE FROM ka_kurch WHERE id_ka_umowy = :u; DELETE FROM pl_listy WHERE id IN (:a, :b)", "a", payouts, "u", contract, "b", other);
            }
        }

        /// <summary>
        /// BeginEdit on a payout of a locked list shows the lock message and leaves IsEdit false,
        /// while a payout of an open list goes into edit.
        /// </summary>
        [Fact]
        public void APayoutOfALockedListIsNotEdited()
        {
            EdenHost.Connect();
            // status true marks the list as locked, the same value the first test reads after a
            // successful lock.
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (71, true) RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (72, false) RETURNING id");
            var lockedPayout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", locked);
            var openPayout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", open);
            var panel = P1PanelTests.OpenShipped("edenpr10p1", "PR10S");
            Func<object, bool> edit = payout =>
            {
                EdenPanels.SelectRow(panel, "id", payout);
                EdenHost.Dialogs.Clear();
                // BeginEdit runs inside WithAnswers so that its message is answered "OK"; the
                // returned IsEdit tells whether editing began.
                return EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }, "OK");
            };
            try
            {
                Assert.False(edit(lockedPayout));
                Assert.Contains("Lista zablokowana - nie można poprawiać", string.Join(" | ", EdenHost.Dialogs));
                Assert.True(edit(openPayout), string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id_pl_listy IN (:a, :b); DELETE FROM pl_listy WHERE id IN (:a, :b)", "a", locked, "b", open);
            }
        }
    }
}
