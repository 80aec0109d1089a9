/*
 * Checks completing payroll lists from PN01 through its PN02S tab. Each test replaces the P1
 * module row in iksys.moduly with the month 2026/6, inserts a person and contracts, and opens
 * PN01. It then selects a list and clicks TBPN01WYPLATY to reach the PN02S child panel. A
 * completion item is clicked with scripted dialog answers, and the list's pl_listy_spec rows are
 * read back with SQL. The finally blocks delete the lists and their entries.
 */
using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's completing a payroll list (BPN02SK, BPN02SK1 on the list's payouts, PN02S).</summary>
    [Collection("Eden")]
    public class P1PayrollListCompletionTests
    {
        /// <summary>
        /// A list added on PN01 as a user adds it (Dodaj, its number, payout date and kind typed, Zapisz) starts open, and
        /// "Kompletacja listy" answered Tak puts on it the employee whose employment runs in the month.
        /// </summary>
        [Fact]
        public void AListAddedOnPn01IsCompletedWithTheRunningEmployments()
        {
            EdenHost.Connect();
            // The delete comes before the insert, so exactly one P1 row holds the month 2026/6.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Listowy', 'Piotr', 'P') RETURNING id");
            // The contract starts on 2026-01-01 and has no end, so it runs in June 2026.
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:p, '2026-01-01', 'ADM') RETURNING id", "p", person);
            var master = P1PanelTests.OpenShipped("edenkomplp1", "PN01");
            var controller = master.ControlPanelController;
            // This stays null until the save; the cleanup finds the list by its number, not by
            // this id.
            object list = null;
            try
            {
                // The toolbar clicks run with PN01's form as the active window; the finally block
                // resets it to IntPtr.Zero.
                PanelAddTests.SetActiveWindow(master.MyForm.Handle);
                master.Grid.Focus();
                // (PN01's own Dodaj and Zapisz: the list entries' tab below it has its own)
                EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(master, "TBSTDADD"));
                Assert.True(controller.IsNew, string.Join(" | ", EdenHost.Dialogs));
                // Moves the controller to the last row before the cells are typed.
                controller.Position = controller.Count - 1;
                // Each value goes through ChangeCell, one cell at a time, as typed values would.
                foreach (var (column, value) in new (string, object)[] { ("nr_listy", "6/2026"), ("d_wyplaty", new DateTime(2026, 6, 30)), ("rodzaj_wypl", "P") })
                {
                    EdenPanels.ChangeCell(master, column, value);
                }
                // The save is answered "OK"; a controller no longer in edit means the save went
                // through.
                EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(master, "TBSTDSAVE"), "OK");
                Assert.False(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                // The list is found by its number together with status false, which also shows
                // that it was saved open.
                list = EdenHost.Scalar("SELECT id FROM pl_listy WHERE nr_listy = '6/2026' AND status = false");
                Assert.NotNull(list);

                EdenPanels.SelectRow(master, "id", list);
                EdenPanels.Click(master, "TBPN01WYPLATY");
                // Single throws unless exactly one child panel is named PN02S.
                var spec = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                // The completion question is answered "Yes" and the closing message "OK".
                EdenPanels.Click(spec, "TBPN02SBPN02SK", "Yes", "OK");
                Assert.Contains("Kompletacja zakończona", string.Join(" | ", EdenHost.Dialogs));
                // An entry stores the name as nazwisko, a space and imie, which gives "Listowy
                // Piotr" for the inserted person.
                Assert.Equal("Listowy Piotr", EdenHost.Scalar("SELECT nazwisko || ' ' || imie FROM pl_listy_spec WHERE id_pl_listy = :l AND id_ka_umowy = :u", "l", list, "u", contract));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                master.MyForm.Dispose();
                // Entries are deleted before the list they point to.
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy IN (SELECT id FROM pl_listy WHERE nr_listy = '6/2026'); DELETE FROM pl_listy WHERE nr_listy = '6/2026'");
                EdenHost.Execute("DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "u", contract, "p", person);
            }
        }

        [Fact]
        public void AnOpenListTakesTheDepartmentsRunningContractsALockedOneNone()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // Two lists for the same run: the status false list is open and the status true list
            // is locked.
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (61, false) RETURNING id");
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (62, true) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Sowa', 'Ewa') RETURNING id");
            // Three contracts: an open one in DZ61, a DZ61 contract that ended on 2026-05-31
            // before June, and an open one in DZ62.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end, dzial) VALUES (:p, '2025-01-01', NULL, 'DZ61'), (:p, '2025-01-01', '2026-05-31', 'DZ61'), (:p, '2025-01-01', NULL, 'DZ62')", "p", person);
            var master = P1PanelTests.OpenShipped("edenkdzp1", "PN01");
            // Runs BPN02SK1 on a list and returns its dialogs; the department prompt is answered
            // "DZ61", the rest "OK".
            Func<object, string> complete = list =>
            {
                EdenPanels.SelectRow(master, "id", list);
                EdenPanels.Click(master, "TBPN01WYPLATY");
                var spec = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(spec, "TBPN02SBPN02SK1", "DZ61", "OK");
                return string.Join(" | ", EdenHost.Dialogs);
            };
            // Lists each entry's contract as department:end, with "-" for an open end. With no
            // entries string_agg gives NULL, which Convert.ToString turns into an empty string.
            Func<object, string> onList = list => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(u.dzial || ':' || coalesce(u.d_end::text, '-'), ' ') FROM pl_listy_spec s JOIN ka_umowy u ON u.id = s.id_ka_umowy WHERE s.id_pl_listy = :l", "l", list));
            try
            {
                // The locked list is refused with a message and gets no entries.
                Assert.Contains("Do zablokownych list nie można dodawać pracowników", complete(locked));
                Assert.Equal(string.Empty, onList(locked));

                var dialogs = complete(open);
                // The open list gets the department prompt and the closing message, and takes only
                // the running DZ61 contract. The ended DZ61 contract and the DZ62 one are left
                // out.
                Assert.True(dialogs.Contains("Podaj identyfikator działu") && dialogs.Contains("Kompletacja zakończona"), dialogs);
                Assert.Equal("DZ61:-", onList(open));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy IN (:a, :b); DELETE FROM pl_listy WHERE id IN (:a, :b)", "a", open, "b", locked);
            }
        }
    }
}
