using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's completing a payroll list with one department's contracts (BPN02SK1 on the list's payouts, PN02S).</summary>
    [Collection("Eden")]
    public class P1PayrollListCompletionTests
    {
        [Fact]
        public void AnOpenListTakesTheDepartmentsRunningContractsALockedOneNone()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (61, false) RETURNING id");
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (62, true) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Sowa', 'Ewa') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end, dzial) VALUES (:p, '2025-01-01', NULL, 'DZ61'), (:p, '2025-01-01', '2026-05-31', 'DZ61'), (:p, '2025-01-01', NULL, 'DZ62')", "p", person);
            var master = P1PanelTests.OpenShipped("edenkdzp1", "PN01");
            Func<object, string> complete = list =>
            {
                EdenPanels.SelectRow(master, "id", list);
                EdenPanels.Click(master, "TBPN01WYPLATY");
                var spec = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(spec, "TBPN02SBPN02SK1", "DZ61", "OK");
                return string.Join(" | ", EdenHost.Dialogs);
            };
            Func<object, string> onList = list => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(u.dzial || ':' || coalesce(u.d_end::text, '-'), ' ') FROM pl_listy_spec s JOIN ka_umowy u ON u.id = s.id_ka_umowy WHERE s.id_pl_listy = :l", "l", list));
            try
            {
                Assert.Contains("Do zablokownych list nie można dodawać pracowników", complete(locked));
                Assert.Equal(string.Empty, onList(locked));

                var dialogs = complete(open);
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
