/*
 * Seeds P1's month 2026/06, a person with a contract, list 284 with an entry for that month, and a
 * component with bpedit set. The test opens PN01 on the list and PN01S on the entry, then clicks
 * the button that opens the PN02SK2 form. It names the component in the form and clicks its write
 * button twice. The first click, without an amount, must ask for a value. The second, with 150.50,
 * must raise no dialog and leave a pl_bpedit row for the entry. The finally block deletes every
 * seeded row.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>PN02SK2 from the list entries PN01S: a component and an amount written into the entry (BPN02SK2B, place.add_seryjnie_skl).</summary>
    [Collection("Eden")]
    public class P1ComponentForMarkedEntriesTests
    {
        [Fact]
        public void Bpn02sk2bWritesTheAmountIntoTheEntrysComponentAndAsksForAnAmount()
        {
            EdenHost.Connect();
            // P1's working month 2026/06 (the form's month), open.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Seryjna', 'Sara') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (284, false) RETURNING id");
            var entry = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            // The component is picked in the form by its name, nazskl, not by its code.
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit) VALUES ('prem284', 'Premia seryjna 284', true) RETURNING id");
            var lists = P1PanelTests.OpenShipped("edenpn02sk2", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                var entries = EdenPanels.ShowTab(lists, "PN01S");
                EdenPanels.SelectRow(entries, "id", entry);
                EdenPanels.Click(entries, "TBPN01SPN02SK2");
                var form = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lists.MyForm.TabControl.SelectedTab, "PN02SK2");
                Assert.True(form != null, string.Join(" | ", EdenHost.Dialogs));
                Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(form, "_skladnik", "Premia seryjna 284");
                EdenHost.Dialogs.Clear();

                // The OK answers the prompt for a value, raised because no amount was entered yet.
                EdenPanels.Click(form, "TBPN02SK2BPN02SK2B", "OK");
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wpisz wartość"));

                Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(form, "_kwota", "150.50");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(form, "TBPN02SK2BPN02SK2B", "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // The expected text is kodskl, =, w_num and osoba joined: the code, the amount and
                // the person's surname and first name.
                Assert.Equal("prem284=150.50 Seryjna Sara", EdenHost.Scalar(
                    "SELECT string_agg(kodskl || '=' || w_num || ' ' || osoba, ',') FROM pl_bpedit WHERE id_pl_listy_spec = :s", "s", entry));
                lists.MyForm.Dispose();
            }
            finally
            {
                // Deletes the pl_bpedit rows and the entry before the list, component, contract
                // and person they point to.
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy_spec = :s; DELETE FROM pl_listy_spec WHERE id = :s; DELETE FROM pl_listy WHERE id = :l; " +
                    "DELETE FROM pl_skladniki WHERE id = :k; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p",
                    "s", entry, "l", list, "k", component, "u", contract, "p", person);
            }
        }
    }
}
