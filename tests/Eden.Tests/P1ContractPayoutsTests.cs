/*
 * Checks the payouts panels reached from payroll lists: PN03S, PN05S, PN03SK under PN03S, and
 * PN04S, each on rows the test inserts itself. Payouts selects a list, clicks its TB<name>WYPLATY
 * item and selects a payout row. Edit begins an edit and reports whether it took, and Check runs
 * routine 9 and returns its verdict with any dialog text. Each test disposes its form and deletes
 * its lists and payouts in finally. Where a second list is opened, the first form is disposed
 * before the variable is reused.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's payouts of the contract payroll lists (PN03S, PN05S under PN03, PN05 by "Wypłaty"): their own rules and the contract's or corrected payout's amounts.</summary>
    [Collection("Eden")]
    public class P1ContractPayoutsTests
    {
        /// <summary>
        /// Joins the dialogs shown so far, for failure messages and substring checks.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The list's payouts, opened by its shipped "Wypłaty" item, at the given row.</summary>
        private static MyControlPanel Payouts(MyControlPanel lists, object list, string name, object row)
        {
            EdenPanels.SelectRow(lists, "id", list);
            EdenPanels.Click(lists, "TB" + lists.Name + "WYPLATY");
            var payouts = lists.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
            EdenPanels.SelectRow(payouts, "id", row);
            EdenHost.Dialogs.Clear();
            return payouts;
        }

        /// <summary>
        /// Returns IsEdit after BeginEdit, so false means the panel refused the edit, with OK
        /// available as an answer.
        /// </summary>
        private static bool Edit(MyControlPanel panel) =>
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }, "OK");

        [Fact]
        public void Pn03sNamesTheComponentColumnsTakesTheContractsAmountsAndRefusesALockedList()
        {
            EdenHost.Connect();
            // Component dodat1, of contract kind B and named Premia zlecenia, gives PN03S its
            // caption for the dodat1 column.
            var premia = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, rodzaj_um) VALUES ('dodat1', 'Premia zlecenia', 'B') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Wypłacka', 'Ola', 'T') RETURNING id");
            // The contract is of kind Z, with monthly gross 1200 and hourly rate 35.
            var contract = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, brutto_mc, stawka_g) VALUES (:p, 'Z', 1200, 35) RETURNING id", "p", person);
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (61, false) RETURNING id");
            // The locked list has status true, the open one false.
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (62, true) RETURNING id");
            var payout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", open);
            var lockedPayout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", locked);
            var lists = P1PanelTests.OpenShipped("edenpn03sw", "PN03");
            try
            {
                var payouts = Payouts(lists, open, "PN03S", payout);
                Assert.Equal("Premia zlecenia", payouts.PanelParams.Columns["dodat1"].Tekst);
                Assert.True(Edit(payouts), Dialogs());

                // The contract chosen: its kind, monthly gross and rate.
                var controller = payouts.ControlPanelController;
                // Only the cell is set here. Routine 3 for id_ka_umowa then copies kind Z, gross
                // 1200 and rate 35 into rodzaj_wypl, w_brutto and stawka, with no dialog.
                controller.SetCellValue("id_ka_umowa", contract);
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_ka_umowa"); return true; });
                Assert.Equal("Z;1200;35", string.Join(";", new[] { "rodzaj_wypl", "w_brutto", "stawka" }.Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture))));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                lists.MyForm.Dispose();

                // A fresh copy of PN03 is opened for the locked list, and lists is reassigned so
                // finally disposes the current form.
                lists = P1PanelTests.OpenShipped("edenpn03sl", "PN03");
                payouts = Payouts(lists, locked, "PN03S", lockedPayout);
                // BeginEdit on a payout of the locked list is refused, with the message Lista
                // zablokowana shown.
                Assert.False(Edit(payouts));
                Assert.True(Dialogs().Contains("Lista zablokowana - nie można poprawiać"), Dialogs());
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_skladniki WHERE id = :s", "s", premia);
                EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id_pl_listy IN (:o, :l)", "o", open, "l", locked);
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:o, :l)", "o", open, "l", locked);
            }
        }

        [Fact]
        public void Pn05sCorrectionTakesTheCorrectedPayoutReversedAndIsRefusedWithoutOneOrOnAnOrdinaryList()
        {
            EdenHost.Connect();
            var contract = EdenHost.Scalar("INSERT INTO ka_umowa (rodzaj_um) VALUES ('Z') RETURNING id");
            var ordinary = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, storno) VALUES (63, false, false) RETURNING id");
            var correcting = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, storno) VALUES (64, false, true) RETURNING id");
            // The corrected payout sits on the ordinary list with gross 500, net 410, dodat1 50
            // and potr2 20. The correction is an empty row on the correcting list, which has
            // storno true.
            var corrected = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy, id_ka_umowa, rodzaj_wypl, w_brutto, w_netto, dodat1, potr2) VALUES (:l, :u, 'Z', 500, 410, 50, 20) RETURNING id", "l", ordinary, "u", contract);
            var correction = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", correcting);
            var lists = P1PanelTests.OpenShipped("edenpn05sk", "PN05");
            try
            {
                var payouts = Payouts(lists, correcting, "PN05S", correction);
                var controller = payouts.ControlPanelController;
                Assert.True(Edit(payouts), Dialogs());
                // On a correcting list the corrected payout must be named: the save's check refuses.
                Assert.Equal("False: Uzupełnij pole 'Wypłata korygowana'", Check(payouts));

                // Named, the row takes its contract and amounts reversed.
                controller.SetCellValue("id_pl_bpeditb", corrected);
                // Routine 3 on id_pl_bpeditb copies the corrected payout's contract and kind and
                // negates its amounts: 500 becomes -500, 410 -410, 50 -50 and 20 -20.
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_pl_bpeditb"); return true; });
                Assert.Equal(contract + ";Z;-500;-410;-50;-20", string.Join(";", new[] { "id_ka_umowa", "rodzaj_wypl", "w_brutto", "w_netto", "dodat1", "potr2" }
                    .Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture))));
                // With the corrected payout named, routine 9 passes and raises no dialog, hence
                // the empty message.
                Assert.Equal("True: ", Check(payouts));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                lists.MyForm.Dispose();

                // A payout of an ordinary list names none.
                lists = P1PanelTests.OpenShipped("edenpn05so", "PN05");
                payouts = Payouts(lists, ordinary, "PN05S", corrected);
                Assert.True(Edit(payouts), Dialogs());
                // The cell is set without running its routine, so only the save check's rule for
                // ordinary lists is tested.
                payouts.ControlPanelController.SetCellValue("id_pl_bpeditb", correction);
                Assert.Equal("False: Tylko na liście korygującej można uzupełniać pole 'Wypłata korygowana'", Check(payouts));
                EdenPanels.WithAnswers(() => { payouts.ControlPanelController.CancelEdit(); return true; });
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id_pl_listy IN (:o, :c)", "o", ordinary, "c", correcting);
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:o, :c)", "o", ordinary, "c", correcting);
            }
        }

        [Fact]
        public void Pn03skCopiesTheCostsOfTheContractsPayoutOfTheMonthBeforeThatThePayoutLacks()
        {
            EdenHost.Connect();
            // P1's calendar period is set to June 2026, so May is the month before.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowa (rodzaj_um) VALUES ('Z') RETURNING id");
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (65, false) RETURNING id");
            // The May payout is on no list. Its costs are K1 on account 501 at 60% and K2 on 502
            // at 40%, while June's payout already has K9 on 501 at 100%.
            var may = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_ka_umowa, rok, mc) VALUES (:u, 2026, 5) RETURNING id", "u", contract);
            var june = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy, id_ka_umowa, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            EdenHost.Execute("INSERT INTO pl_koszty (id_pl_bpeditb, nrkosz, konto, procent, rok, mc) VALUES (:m, 'K1', '501', 60, 2026, 5), (:m, 'K2', '502', 40, 2026, 5), (:j, 'K9', '501', 100, 2026, 6)",
                "m", may, "j", june);
            var lists = P1PanelTests.OpenShipped("edenpn03sk", "PN03");
            try
            {
                var payouts = Payouts(lists, list, "PN03S", june);
                EdenPanels.Click(payouts, "TBPN03SKOSZTY");
                var costs = payouts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN03SK");
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(costs, "TBPN03SKBPN03SKB");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // K1 is left out, since June already has account 501 through K9. K2 is copied with
                // June's year and month, 2026-6, and the panel then lists two rows.
                Assert.Equal("K2 502 40 2026-6|K9 501 100 2026-6", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', nrkosz, konto, procent, rok || '-' || mc), '|' ORDER BY nrkosz) FROM pl_koszty WHERE id_pl_bpeditb = :j", "j", june));
                Assert.Equal(2, costs.ControlPanelController.Count);
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bpeditb WHERE id IN (:m, :j)", "m", may, "j", june);
                EdenHost.Execute("DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
        }

        [Fact]
        public void Pn04sSummaryShowsThePayoutsDeductionsUnderPotraceniaAndItsCashUnderKasa()
        {
            EdenHost.Connect();
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (66, false) RETURNING id");
            // The deductions are potr1 30 and potr3 12.5. The archive row records p_kasa 200 and
            // p_ror1 700.
            var payout = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy, potr1, potr3) VALUES (:l, 30, 12.5) RETURNING id", "l", list);
            EdenHost.Execute("INSERT INTO pl_bparch (id_pl_bpeditb, p_kasa, p_ror1) VALUES (:p, 200, 700)", "p", payout);
            var lists = P1PanelTests.OpenShipped("edenpn04ssum", "PN04");
            try
            {
                var payouts = Payouts(lists, list, "PN04S", payout);
                // drawn reads the painted label named 0_180_ followed by the given number, with a
                // decimal comma turned into a dot.
                Func<int, string> drawn = y => payouts.PictureBox.PainterParams.Single(p => p.NameBox == "0_180_" + y).TextLabel.Replace(',', '.');
                // Brutto (the payout in all), Potrącenia, ROR, Kasa.
                Assert.Equal("900.00|42.50|700.00|200.00", string.Join("|", new[] { 80, 100, 120, 140 }.Select(drawn)));
            }
            finally
            {
                lists.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_bparch WHERE id_pl_bpeditb = :p; DELETE FROM pl_bpeditb WHERE id = :p; DELETE FROM pl_listy WHERE id = :l", "p", payout, "l", list);
            }
        }

        /// <summary>The panel's check before a save (its routine 9, as the save runs it): whether it lets the save go on, and its message.</summary>
        private static string Check(MyControlPanel panel)
        {
            EdenHost.Dialogs.Clear();
            // result is preset to true so the routine's own value decides the verdict, and
            // Algor.Result is read back after the run. The Płace: prefix with its newline is
            // stripped from the dialogs so only the message remains.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorAv(9); return true; }, "OK");
            return panel.ControlPanelController.Algor.Result + ": " + Dialogs().Replace("Płace: \n", "");
        }
    }
}
