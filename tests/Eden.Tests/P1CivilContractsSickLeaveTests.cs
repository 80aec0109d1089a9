/*
 * Drives HR14's agreements, their sick leave child HR14C, and HR11's person rule through their
 * column scripts. Two helpers share one pattern. Cell runs step 3 after setting a value, which
 * fills the dependent fields. Check presets the script variable result to true and runs step 2, so
 * a false Result can only mean the check refused the value. Check also gathers the dialog texts
 * and cancels the edit. The tests seed rows, make the form the active window before each save,
 * answer dialogs in order and read the saved columns back with SQL.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's agreements register HR14 (ka_umowa, its own script and IxbeNia's column rules) and
    /// an agreement's sick leave HR14C (ka_kurchb) opened under it; the employments HR11's person rule.
    /// </summary>
    [Collection("Eden")]
    public class P1CivilContractsSickLeaveTests
    {
        /// <summary>
        /// Needs an edit already begun (AddNew or BeginEdit); step 3 is what copies names, terms
        /// and numbers into the row.
        /// </summary>
        static void Cell(MyControlPanel panel, string column, object value)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.SetCellValue(column, value); controller.RunAlgorCv(3, column); return true; });
        }

        [Fact]
        public void Hr14RefusesAnAgreementOfNoKindFillsANewOnesTermsNumberAndChecksItsFlagsAndPerson()
        {
            EdenHost.Connect();
            // Its workplace 7 is one of the values expected to be copied into the new agreement.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac, id_ka_miejsce_prac) VALUES ('Zielna', 'Ola', 'B', 7) RETURNING id");
            // prac 'A' marks this person as archived; it is used for the refused save further
            // down.
            var archived = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Stara', 'Iza', 'A') RETURNING id");
            // The earlier kind-Z agreement in branch 940 supplies the terms copied later (ZUS code
            // 411, variant 2, text). Its number '4', in the same start year 2026, makes the next
            // number 5.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, id_ka_oddzial, numer, d_umowy, d_od, id_ka_zus_kod_poz, zus_wariant, emer_p, emer_z, zdrow, tresc) " +
                "VALUES (:p, 'Z', 940, '4', DATE '2026-01-02', DATE '2026-01-05', 411, 2, false, false, true, 'Sprzątanie')", "p", person);
            var agreements = P1PanelTests.OpenShipped("edenhr14p1", "HR14");
            var controller = agreements.ControlPanelController;

            // Under "." (all kinds) an agreement is not added.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            Assert.Contains("Przed dodaniem rekordu wybierz rodzaj umowy", string.Join(" | ", EdenHost.Dialogs));
            // The refusal leaves the controller out of edit mode.
            Assert.False(controller.IsEdit);

            // Of kind Z: the person gives the names, workplace and the terms of the last such agreement; the date fills the start,
            // the start's year the next number of the branch.
            ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(agreements, "CBHR14R")).ComboBox.SelectedValue = "Z";
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            controller.SetCellValue("rodzaj_um", "Z");
            // Set without the column script, but before d_od, whose script derives the branch's
            // next number.
            controller.SetCellValue("id_ka_oddzial", 940L);
            Cell(agreements, "id_ka_perso", person);
            Cell(agreements, "d_umowy", new DateTime(2026, 3, 2));
            Cell(agreements, "d_od", new DateTime(2026, 3, 2));
            // Worked through: the last agreement of branch 940 in 2026 has number 4, so the new
            // one gets 5.
            Assert.Equal("Zielna Ola 7 411 2 Sprzątanie 5", string.Join(" ", new[] { "nazwisko", "imie", "id_ka_miejsce_prac", "id_ka_zus_kod_poz", "zus_wariant", "tresc", "numer" }
                .Select(c => Convert.ToString(controller.GetCellValue(c)))));
            Assert.Equal(new DateTime(2026, 3, 2), Convert.ToDateTime(controller.GetCellValue("d_od")));
            // A start before the agreement's date is refused.
            controller.SetCellValue("d_od", new DateTime(2026, 3, 1));
            // Presets result to true, so the false asserted below comes from the step 2 check
            // alone.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "d_od"); return true; });
            Assert.False(controller.Algor.Result);
            Assert.Contains("'Data od' jest wcześniejsza od 'Data umowy'", string.Join(" | ", EdenHost.Dialogs));
            // The valid start is restored before saving.
            controller.SetCellValue("d_od", new DateTime(2026, 3, 2));

            // Saved: variant 2 keeps health insurance only.
            PanelAddTests.SetActiveWindow(agreements.MyForm.Handle);
            agreements.Grid.Focus();
            EdenHost.Dialogs.Clear();
            // Each string answers the next dialog the save raises, in order.
            EdenPanels.WithAnswers(() => { controller.Save(agreements); return true; }, "OK", "OK");
            // concat_ws prints PostgreSQL booleans as t/f, so the expected f f t 5 means no
            // pension, no disability, health on, number 5.
            var saved = EdenHost.Scalar("SELECT concat_ws(' ', emer_p, rent_p, zdrow, numer) FROM ka_umowa WHERE id_ka_perso = :p AND d_od = DATE '2026-03-02'", "p", person);
            Assert.True("f f t 5".Equals(saved), saved + ": " + string.Join(" | ", EdenHost.Dialogs));

            // An archived person's agreement is saved with a warning to make the person active first.
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            controller.SetCellValue("id_ka_perso", archived);
            controller.SetCellValue("zus_wariant", (short)3);
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(agreements.MyForm.Handle);
            agreements.Grid.Focus();
            // A third OK covers the extra warning about the archived person.
            EdenPanels.WithAnswers(() => { controller.Save(agreements); return true; }, "OK", "OK", "OK");
            Assert.Contains("Zmień najpierw status pracownika na [Aktywny]", string.Join(" | ", EdenHost.Dialogs));
            // Clears the active window set for the saves.
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            agreements.MyForm.Dispose();
        }

        [Fact]
        public void Hr14cSplitsAMultiMonthSickLeaveTakesTheCodesPayAndCountsItsDaysAndRefusesABlockedCode()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            // P1's month April 2026, the month the new sick leave row is expected to carry.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 4)");
            EdenHost.Execute("DELETE FROM ka_kcslow WHERE kuide IN ('331', '332')");
            // Code 331 (status false, 80%) is the one used. Code 332 (status true) is expected to
            // be refused as blocked.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kutyp, status, kodswz, procz) VALUES ('331', 'C', false, 'ZAS', 80), ('332', 'C', true, 'ZAS', 100)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Chora', 'Ala', 'B') RETURNING id");
            // The agreement runs through the whole year, so it covers every month of the leave.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, d_umowy, d_od, d_end_umowy) VALUES (:p, 'Z', DATE '2026-01-02', DATE '2026-01-02', DATE '2026-12-31') RETURNING id", "p", person);
            var agreements = P1PanelTests.OpenShipped("edenhr14c", "HR14");
            EdenPanels.SelectRow(agreements, "id", umowa);
            EdenPanels.Click(agreements, "TBHR14CHOR");
            // The sick leave panel is found among the agreements panel's child panels by name.
            var sick = agreements.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR14C");
            var controller = sick.ControlPanelController;

            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            Cell(sick, "kuide", "331");
            // Invariant culture and a fixed format make the percentage read 80.00 whatever the
            // machine's culture.
            Assert.Equal("ZAS 80.00", Convert.ToString(controller.GetCellValue("kod_z")) + " " + Convert.ToDecimal(controller.GetCellValue("proc_z")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            Cell(sick, "d_od", new DateTime(2026, 4, 20));
            // April 20 to June 3 spans three months, which leads to the split question on save.
            Cell(sick, "d_do", new DateTime(2026, 6, 3));
            Assert.Equal("2026 4", controller.GetCellValue("rok") + " " + controller.GetCellValue("mc"));
            // Over three months: split on the user's yes into monthly rows, each with its days.
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(sick.MyForm.Handle);
            sick.Grid.Focus();
            // Yes accepts the split; OK answers the dialog after it.
            EdenPanels.WithAnswers(() => { controller.Save(sick); return true; }, "Yes", "OK");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Czy chcesz podzielić chorobowe na zapisy 3 miesięczne ?"), string.Join(" | ", EdenHost.Dialogs));
            // Worked through: the April row runs 20–30, which is 11 calendar days. The May and
            // June rows carry no day count, so coalesce leaves an empty value and a trailing
            // space.
            Assert.Equal("2026-04-20 2026-04-30 2026 4 11|2026-05-01 2026-05-31 2026 5 |2026-06-01 2026-06-03 2026 6 ",
                EdenHost.Scalar("SELECT string_agg(concat_ws(' ', d_od, d_do, rok, mc, coalesce(il_dni_kal::text, '')), '|' ORDER BY d_od) FROM ka_kurchb WHERE id_ka_umowa = :u", "u", umowa));

            // A blocked absence code is refused.
            Assert.Equal("False Kod nieobecności zablokowany. Proszę wybrać inny.", Check(sick, "kuide", "332"));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            agreements.MyForm.Dispose();
        }

        /// <summary>
        /// HR11's person rule: step 2 refuses an archived person, and step 3 copies the names and
        /// base values from the person's latest employment.
        /// </summary>
        [Fact]
        public void Hr11sNewEmploymentRefusesAnArchivedPersonAndTakesTheNamesAndBaseOfTheLatestEmployment()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Nowak', 'Piotr', 'B') RETURNING id");
            var archived = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Dawny', 'Jan', 'A') RETURNING id");
            // Of the two employments, the 2025 one is the latest, so its values 21 and 168 are
            // expected rather than 20 and 160.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, dni_podst_u, godz_podst_u) VALUES (:p, DATE '2024-01-01', 20, 160), (:p, DATE '2025-01-01', 21, 168)", "p", person);
            var employments = P1PanelTests.OpenShipped("edenhr11os", "HR11");
            var controller = employments.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });

            controller.SetCellValue("id_ka_perso", archived);
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "id_ka_perso"); return true; });
            Assert.False(controller.Algor.Result);
            Assert.Contains("Zmień najpierw status pracownika na [Aktywny]", string.Join(" | ", EdenHost.Dialogs));
            // The refusal also clears the person column.
            Assert.Equal(DBNull.Value, controller.GetCellValue("id_ka_perso"));

            controller.SetCellValue("id_ka_perso", person);
            controller.Algor.DodajZmienna("result", true);
            // Step 2 checks the person and step 3 fills the row from it; Result stays true because
            // the check passed.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "id_ka_perso"); controller.RunAlgorCv(3, "id_ka_perso"); return true; });
            Assert.True(controller.Algor.Result);
            // Invariant culture gives a dot separator, so Replace turns values such as 21.00 into
            // 21.
            Assert.Equal("Nowak Piotr 21 168", string.Join(" ", new[] { "nazwisko", "imie", "dni_podst_u", "godz_podst_u" }
                .Select(c => Convert.ToString(controller.GetCellValue(c), System.Globalization.CultureInfo.InvariantCulture)).Select(v => v.Replace(".00", ""))));
            // Cancelled, so nothing from this test is saved.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            employments.MyForm.Dispose();
        }

        /// <summary>
        /// Returns Result followed by the dialogs, for example False followed by the refusal text,
        /// or True followed by a space when no dialog appears.
        /// </summary>
        static string Check(MyControlPanel panel, string column, object value)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue(column, value); return true; });
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, column); return true; });
            // Only the text after each dialog's first line is kept; a dialog without a newline
            // gives IndexOf -1 + 1 = 0 and is kept whole.
            var result = controller.Algor.Result + " " + string.Join(" | ", EdenHost.Dialogs.Select(d => d.Substring(d.IndexOf('\n') + 1)));
            // The edit is cancelled, so the checked value never stays in the row.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            return result;
        }
    }
}
