/*
 * Tests the PA18 pay-rise proposal panel and the address-book buttons on E_DEKLARACJE, both opened
 * through P1PanelTests.OpenShipped. Proposal figures are checked through EdenPanels.EditRow, whose
 * expected strings hold the six Results values in order, or "not edited" when a row refuses the
 * edit. Locked rows, the year and month combos and the address-book marks are checked by driving
 * the controller and toolbar with scripted dialog answers, then reading rows or the controller
 * back.
 */
using System;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's pay-rise proposals PA18 (Płace > Przeszeregowania, pl_przeszeregowania): the proposal's
    /// column rules PA18_*_prop and the panel's own script (locked rows, the year and month combos); the
    /// e-declarations' address book marks E_DEKLARACJE_KSIAZKA on E_DEKLARACJE.</summary>
    [Collection("Eden")]
    public class P1PayRiseProposalsAddressBookTests
    {
        /// <summary>
        /// Order of the values in EditRow's result: multiplier, bonus, seniority, total, growth
        /// percent, increase.
        /// </summary>
        static readonly string[] Results = { "mnoznik_prop", "premia_prop", "wysluga_prop", "razem_prop", "wskaz_wzrost", "przyrost" };

        [Fact]
        public void TheProposedFiguresGiveTheMultiplierBonusSeniorityTotalAndGrowthByPayOrByBaseAndMultiplier()
        {
            EdenHost.Connect();
            // Now: total 5000, seniority 5%; proposed: pay 4500, base 3000, allowance 500, bonus 10%, other 100.
            var row = EdenHost.Scalar("INSERT INTO pl_przeszeregowania (rok, mc, razem, premia_proc, staz, wynmc_prop, kwota_bazowa_prop, funmc_prop, "
                + "premia_proc_prop, ds0mc_prop) VALUES (2031, 4, 5000, 8, 5, 4500, 3000, 500, 10, 100) RETURNING id");
            var nothingNow = EdenHost.Scalar("INSERT INTO pl_przeszeregowania (rok, mc, razem, staz, wynmc_prop) VALUES (2031, 4, 0, 0, 2000) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpa18kq", "PA18");
            // edit applies the given column and value pairs to row, then edits column; an empty
            // array edits column without changing any value.
            Func<string, object[], string> edit = (column, values) => EdenPanels.EditRow(panel, row, column, false, 3, values, Results);

            // By pay (PA18_wynmc_prop, also run by the allowance, bonus percent and other allowance): the multiplier
            // is pay over base; bonus 10% of pay and allowance, seniority 5% of pay, growth against the total now.
            Assert.Equal("1.5 500.00 225.00 5825.00 16.50 825.00", edit("wynmc_prop", new object[0]));
            // The same rule runs from each of these columns, so with unchanged inputs each gives
            // the same figures.
            foreach (var column in new[] { "funmc_prop", "premia_proc_prop", "ds0mc_prop" })
                Assert.Equal("1.5 500.00 225.00 5825.00 16.50 825.00", edit(column, new object[0]));
            // At 12% the bonus is 600.00, the total 5925.00 and the increase 925.00, which is
            // 18.50% of 5000.
            Assert.Equal("1.5 600.00 225.00 5925.00 18.50 925.00", edit("premia_proc_prop", new object[] { "premia_proc_prop", 12m }));
            // By base and multiplier (PA18_kwota_bazowa_prop, also run by the multiplier): a multiplier gives the pay.
            Assert.Equal("1.25 425.00 187.50 4962.50 -0.75 -37.50", edit("mnoznik_prop", new object[] { "mnoznik_prop", 1.25m }));
            // With no multiplier the pay stays as typed and the multiplier is worked out; a zero base gives none.
            Assert.Equal("1.5 500.00 225.00 5825.00 16.50 825.00", edit("kwota_bazowa_prop", new object[0]));
            Assert.Equal("0 500.00 225.00 5825.00 16.50 825.00", edit("kwota_bazowa_prop", new object[] { "kwota_bazowa_prop", 0m }));
            // No total now: no growth figure, the increase the whole new total.
            Assert.Equal("0 0.00 0.00 2000.00 0 2000.00",
                EdenPanels.EditRow(panel, nothingNow, "wynmc_prop", false, 3, new object[0], Results));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ALockedProposalIsNeitherEditedNorDeletedAndTheYearAndMonthCombosNarrowTheList()
        {
            EdenHost.Connect();
            // The locked row has blokada true; the open row has none and a different month of the
            // same year.
            var locked = EdenHost.Scalar("INSERT INTO pl_przeszeregowania (rok, mc, blokada, wynmc_prop) VALUES (2022, 3, true, 4000) RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO pl_przeszeregowania (rok, mc, wynmc_prop) VALUES (2022, 5, 4100) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpa18kr", "PA18");
            var controller = panel.ControlPanelController;

            EdenHost.Dialogs.Clear();
            Assert.Equal("not edited", EdenPanels.EditRow(panel, locked, "wynmc_prop", false, 3, new object[0], Results));
            EdenPanels.SelectRow(panel, "id", locked);
            // "Yes" answers the delete question and "OK" closes the lock warning; the count below
            // shows the row was not deleted.
            EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "Yes", "OK");
            Assert.Contains("Uwaga. Rekord zablokowany", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM pl_przeszeregowania WHERE id = :i", "i", locked)));
            // The open row is editable, so the refusal above comes from blokada.
            Assert.NotEqual("not edited", EdenPanels.EditRow(panel, open, "wynmc_prop", false, 3, new object[0], Results));

            // Both combos are found by name through BankRenmeVexBankRoutinesTests.ToolItem.
            var year = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "PA08CBROK");
            var month = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "PA08CBMC");
            // Both rows share the year, so choosing it leaves two; choosing month 5 leaves only
            // the open row.
            EdenPanels.WithAnswers(() => { year.ComboBox.SelectedValue = "2022"; return true; }, "OK");
            Assert.Equal(2, controller.Count);
            EdenPanels.WithAnswers(() => { month.ComboBox.SelectedValue = "5"; return true; }, "OK");
            Assert.Equal(1, controller.Count);
            EdenPanels.SelectRow(panel, "id", open);
            Assert.Equal(Convert.ToInt64(open), Convert.ToInt64(controller.GetCellValue("id")));
            panel.MyForm.Dispose();
        }
    

        [Fact]
        public void TheAddressBookButtonsMarkAndUnmarkTheCurrentDeclarationOnlyOnceTheUserSaysYes()
        {
            EdenHost.Connect();
            // The type's name and the conf's version feed the question text checked below.
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 4) RETURNING id", "t", typ);
            var chosen = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, korekta, okres_rozliczeniowy_1, okres_rozliczeniowy_2, master_field_1) "
                + "VALUES (:c, 0, '2024', '12', 'Nowak') RETURNING id", "c", conf);
            // other stays unmarked throughout, showing the buttons touch only the current row.
            var other = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, korekta, okres_rozliczeniowy_1) VALUES (:c, 0, '2024') RETURNING id", "c", conf);
            // marked lists ksiazka for chosen, then other, so "true,false" means only chosen is
            // marked.
            Func<string> marked = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(ksiazka::text, ',' ORDER BY id) FROM e_deklaracje WHERE id IN (:a, :b)", "a", chosen, "b", other));
            var panel = P1PanelTests.OpenShipped("edenedksi1", "E_DEKLARACJE");
            EdenPanels.SelectRow(panel, "id", chosen);

            EdenHost.Dialogs.Clear();
            // Answering "No" leaves both rows unmarked.
            EdenPanels.Click(panel, "TBEDEKKSIAZKADODAJ", "No");
            // The question is built from the type name, the version in parentheses, the
            // correction, then both period fields.
            Assert.Contains("Czy dodać deklarację PIT-11(4)-0 za okres 2024 12", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("false,false", marked());
            EdenPanels.Click(panel, "TBEDEKKSIAZKADODAJ", "Yes");
            Assert.Equal("true,false", marked());
            EdenHost.Dialogs.Clear();
            // The row is selected again before the remove button is clicked.
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenPanels.Click(panel, "TBEDEKKSIAZKAUSUN", "Yes");
            Assert.Contains("z książki adresowej", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("false,false", marked());
            panel.MyForm.Dispose();
        }
    }
}
