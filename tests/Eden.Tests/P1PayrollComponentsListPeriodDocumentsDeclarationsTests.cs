using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010: the payroll components entered on their panels (PA07Z, PA07) and a value of one on a list line's payout
    /// editor (PN01SF2); a completed list's lines with their period; Dokumenty płacowe; an e-declaration added; the firm's
    /// data for PIT-11 (2011); the time-clock file picked with eden.cfg as shipped.
    /// </summary>
    [Collection("Eden")]
    public class P1PayrollComponentsListPeriodDocumentsDeclarationsTests
    {
        /// <summary>The tab of P1's menu item MMP1 + name opened on the form, and its panel.</summary>
        private static MyControlPanel Tab(MyForm form, string name)
        {
            P1PanelTests.ClickMenu(form, "MMP1" + name);
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, name);
        }

        /// <summary>Adds a row on the panel as a user does (Dodaj, its cells, Zapisz) and returns the dialogs shown.</summary>
        private static string Add(MyControlPanel panel, params (string, object)[] cells)
        {
            var controller = panel.ControlPanelController;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, "TBSTDADD"));
            controller.Position = controller.Count - 1;
            foreach (var (column, value) in cells)
            {
                EdenPanels.ChangeCell(panel, column, value);
            }
            EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, "TBSTDSAVE"), "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>
        /// A tab of the payout editor added on Zakładki edycji składników, the component WZ added on Składniki płacowe as
        /// entered by hand on that tab; 5000 typed into its field of the employee's list line (Edycja składników) and saved.
        /// </summary>
        [Fact]
        public void AComponentEnteredOnItsPanelsTakes5000OnAnEmployeesListLine()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('P324', 'Kowalski', 'Jan') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2025-01-01') RETURNING id", "p", person);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES ('L/324', false) RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            var form = P1PanelTests.OpenModule("edenskl324");
            try
            {
                Assert.Equal("", Add(Tab(form, "PA07Z"), ("kod_formatka", "S324"), ("opis", "Stałe 324"), ("lporz", 0)));
                Assert.Equal("", Add(Tab(form, "PA07"), ("kodskl", "WZ"), ("nazskl", "Wynagrodzenie zasadnicze"), ("kod_formatka", "S324"), ("bpedit", true), ("lporz", 1)));

                var lists = Tab(form, "PN01");
                EdenPanels.SelectRow(lists, "id", list);
                var lines = EdenPanels.ShowTab(lists, "PN01S");
                EdenPanels.SelectRow(lines, "id", line);
                var editor = EdenPanels.ShowTab(lines, "PN01SF2");
                var field = ((System.Windows.Forms.Control)editor.BindedControls["T01"]).Controls[0];
                EdenPanels.WithAnswers(() => { editor.ControlPanelController.BeginEdit(); return true; }, "OK");
                field.Text = "5000";
                EdenHost.Dialogs.Clear();
                PanelAddTests.SetActiveWindow(editor.MyForm.Handle);
                field.Focus();
                EdenPanels.Click(editor, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("WZ:5000", EdenHost.Scalar("SELECT string_agg(kodskl || ':' || w_num, ',') FROM pl_bpedit WHERE id_pl_listy_spec = :s", "s", line));
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy_spec = :s; DELETE FROM pl_listy_spec WHERE id = :s; DELETE FROM pl_listy WHERE id = :l; " +
                    "DELETE FROM pl_skladniki WHERE kod_formatka = 'S324'; DELETE FROM pl_bpedit_cbox WHERE kod_formatka = 'S324'; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p",
                    "s", line, "l", list, "u", contract, "p", person);
            }
        }

        /// <summary>"Kompletacja listy" puts the employee on the list with the list's month, which the month's opening reads.</summary>
        [Fact]
        public void ACompletedListsLineCarriesItsPeriod()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Okresowy', 'Jan', 'P') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2025-01-01') RETURNING id", "p", person);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES ('L/324/6', false) RETURNING id");
            var lists = P1PanelTests.OpenShipped("edenkpl324", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                EdenPanels.Click(lists, "TBPN01WYPLATY");
                var payouts = lists.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenPanels.Click(payouts, "TBPN02SBPN02SK", "Yes", "OK");

                Assert.Equal("2026/6", EdenHost.Scalar("SELECT rok || '/' || mc FROM pl_listy_spec WHERE id_pl_listy = :l AND id_ka_umowy = :u", "l", list, "u", contract));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p",
                    "l", list, "u", contract, "p", person);
            }
        }

        /// <summary>"Składnik seryjnie" opened on a list's line shows its component and amount; its "Zamknij" closes the window, and so does Escape.</summary>
        [Fact]
        public void TheSerialComponentsWindowShowsItsFieldsAndClosesByZamknijAndEscape()
        {
            EdenHost.Connect();
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES ('L/324/Z', false) RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, rok, mc) VALUES (:l, 2026, 6) RETURNING id", "l", list);
            var lists = P1PanelTests.OpenShipped("edenzam324", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                var lines = EdenPanels.ShowTab(lists, "PN01S");
                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.Click(lines, "TBPN01SPN02SK2");
                var window = (MyControlPanel)DalvofenBuilder.FindBottomControl(lists.MyForm.TabControl.SelectedTab, "PN02SK2");
                var fields = new[] { "_skladnik", "_kwota" }.Select(f => (System.Windows.Forms.Control)window.BindedControls[f]).ToList();
                Assert.True(fields[0].Visible && fields[1].Visible && fields[1].Top > fields[0].Bottom - 1, string.Join(" | ", EdenHost.Dialogs));

                EdenPanels.Click(window, "TBPN02SK2ZAMKNIJ");
                Assert.False(window.MyControl.Visible, string.Join(" | ", EdenHost.Dialogs));

                // Opened again, an amount typed, then Escape in its field closes it (the window has no grid to take the key).
                EdenPanels.Click(lines, "TBPN01SPN02SK2");
                PanelAddTests.SetActiveWindow(lists.MyForm.Handle);
                fields[1].Focus();
                fields[1].Controls[0].Text = "100";
                ReportWindowTests.PressEscape(lists.MyForm);
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.False(window.MyControl.Visible, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id = :s; DELETE FROM pl_listy WHERE id = :l", "s", line, "l", list);
            }
        }

        /// <summary>
        /// Dokumenty płacowe: each kind of document read from the month's lines, payouts and archive with no error box;
        /// on the empty grid "Pokaż dokument" and "Wyślij mailem" answer that there is no document.
        /// </summary>
        [Fact]
        public void PayrollDocumentsAreReadWithNoErrorAndAnEmptyGridHasNoDocument()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM place_dokum");
            var panel = P1PanelTests.OpenShipped("edendok324", "PLACEDOKUM");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBPLACEDOKUM1");
            EdenPanels.Click(panel, "TBPLACEDOKUM2");
            EdenPanels.Click(panel, "TBPLACEDOKUM3", "OK");
            EdenPanels.Click(panel, "TBPLACEDOKUMSHOW", "OK");
            EdenPanels.Click(panel, "TBPLACEDOKUMMAIL", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Brak pliku") && dialogs.Contains("Raport w PDF nie został utworzony.") && !dialogs.Contains("Błąd"), dialogs);
            panel.MyForm.Dispose();
        }

        /// <summary>E-deklaracje PIT-11: Dodaj, the form chosen, Zapisz stores the declaration.</summary>
        [Fact]
        public void AnEDeclarationAddedIsStored()
        {
            EdenHost.Connect();
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (wersja) VALUES (324) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenedk324", "E_DEKLARACJE");
            try
            {
                Assert.DoesNotContain("Błąd", Add(panel, ("id_e_deklaracje_conf", conf)));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM e_deklaracje WHERE id_e_deklaracje_conf = :c", "c", conf));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM e_deklaracje WHERE id_e_deklaracje_conf = :c; DELETE FROM e_deklaracje_conf WHERE id = :c", "c", conf);
            }
        }

        /// <summary>
        /// The firm's tax number and REGON entered on A1's Dane firmy; PIT-11 (2011)'s "Zapisz deklarację PIT 11 do xml" then
        /// lays out the payer from them with no error box (a person's form needs the form's schema, which no file holds: README).
        /// </summary>
        [Fact]
        public void ThePayerEnteredOnTheFirmsDataIsTakenByPit11Xml2011()
        {
            var form = P1PanelTests.OpenModule("edenfirm324");
            var firm = EdenPanels.OpenModuleTab("MMMODA1", "MMA1NF_CNF", "NF_CNF");
            EdenPanels.SelectRow(firm, "id", EdenHost.Scalar("SELECT max(id)::bigint FROM iksys.nf_cnf"));
            EdenPanels.ChangeCell(firm, "nip", "525-000-00-06");
            EdenPanels.ChangeCell(firm, "regon", "000000000");
            PanelAddTests.SetActiveWindow(firm.MyForm.Handle);
            firm.Grid.Focus();
            EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(firm, "TBSTDSAVE"), "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            firm.MyForm.Dispose();
            Assert.True("525-000-00-06" == Convert.ToString(EdenHost.Scalar("SELECT nip FROM iksys.v_firma1")), string.Join(" | ", EdenHost.Dialogs));
            var row = EdenHost.Scalar("INSERT INTO pl_pit11_2013 (rok, pesel, nazwisko, imie) VALUES (2025, '90010112345', 'Kowalski', 'Jan') RETURNING id");
            var panel = Tab(form, "PA09B");
            try
            {
                EdenHost.Dialogs.Clear();
                // (Waliduj asks for the people and the declaration's number that Zapisz then takes)
                EdenPanels.Click(panel, "TBPA09BWALIDPIT112011", "Yes", "90010112345", "0", "OK");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBPA09BSAVEPIT112011", "Yes", "OK");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Zapisanie deklaracji jest zakończone.") && !dialogs.Contains("Błąd"), dialogs);
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM pl_pit11_2013 WHERE id = :r", "r", row);
            }
        }
    }
}
