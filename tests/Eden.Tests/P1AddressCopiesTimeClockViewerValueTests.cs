/*
 * Exercises shipped panels against a live database: each test connects through EdenHost, seeds its
 * own rows with SQL, opens a panel and drives its buttons, combos or controller, then checks the
 * stored rows or the dialog texts collected in EdenHost.Dialogs. Dialogs raised during an action
 * wrapped in EdenPanels.WithAnswers are answered with the given replies in order. Panels opened
 * beneath another panel are found in its SpecChildPanel by name. Each test disposes its form at
 * the end so later tests open fresh panels.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's address copy buttons BHR01D2C on HR01D2C (kadry.przepisz_adres), a contract's time-clock records HR11E1A under HR11 and the viewer's value rule HS20_rowne on HS20.</summary>
    [Collection("Eden")]
    public class P1AddressCopiesTimeClockViewerValueTests
    {
        /// <summary>
        /// Traced with the Klonowa row dated 2023-05-01: routine 1 adds a kind 2 copy, routine 2
        /// adds a kind 3 copy, and routine 3 then finds both kinds already holding 2023-05-01, so
        /// it adds nothing and shows no dialog.
        /// </summary>
        [Fact]
        public void TheCopyButtonsCopyTheAddressToTheKindsTheirRoutineNamesOncePerDateAndNotWithoutADate()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Zając', 'Ewa', 'P') RETURNING id");
            var registered = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, miejscowosc, email, kraj) " +
                "VALUES (:p, '1', '2023-05-01', 'Klonowa', '3', 'Radom', 'ewa@firma.pl', 'PL') RETURNING id", "p", person);
            // This later registered address is never selected, so it must never show up among the
            // copies; only the selected row is copied.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '1', '2023-09-01', 'Brzozowa')", "p", person);
            var undated = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, ulica) VALUES (:p, '1', 'Polna') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01kq", "HR01");
            // The employee row is selected inside WithAnswers so that a message raised by the row
            // change is answered with OK instead of blocking.
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            // Single throws unless the address button opened exactly one child panel named
            // HR01D2C.
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            // Copies of kind 1 are excluded, and rows are ordered by kind and then date, so the
            // string is stable. concat_ws skips nulls, so a column left empty in a copy shortens
            // that entry rather than leaving a blank field. The house number is not part of the
            // string.
            Func<string> copies = () => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', rodzaj, d_od, ulica, miejscowosc, email, kraj), ' ' ORDER BY rodzaj, d_od) FROM ka_adresy WHERE id_ka_perso = :p AND rodzaj <> '1'", "p", person));
            EdenPanels.SelectRow(panel, "id", registered);
            // Dialogs are cleared after the selection so that the Assert.Empty below sees only
            // messages from the copy routines.
            EdenHost.Dialogs.Clear();

            // Of a registered address (kind 1): routine 1 copies it to residence (2), routine 2 to correspondence (3).
            EdenPanels.Click(panel, "TBHR01D2CPRZ1");
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            EdenPanels.Click(panel, "TBHR01D2CPRZ2");
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL 3;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            // Routine 3 copies to both other kinds; where a kind already has that date, it is not copied again.
            EdenPanels.Click(panel, "TBHR01D2CPRZ3");
            // The string equals the one after routine 2 because both target kinds already had
            // 2023-05-01, so nothing was added.
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL 3;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            Assert.Empty(EdenHost.Dialogs);
            // An address with no start date is not copied.
            EdenPanels.SelectRow(panel, "id", undated);
            EdenPanels.Click(panel, "TBHR01D2CPRZ3");
            // The count stays at the two copies made of Klonowa, because Polna has no d_od.
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ka_adresy WHERE id_ka_perso = :p AND rodzaj <> '1'", "p", person));
            employees.MyForm.Dispose();
        }

        /// <summary>
        /// Traced with Akacjowa (kind 2): routine 1 adds Akacjowa:3 and routine 2 adds Akacjowa:1.
        /// Wiśniowa (kind 3) then gains Wiśniowa:1 and Wiśniowa:2 from routine 3.
        /// </summary>
        [Fact]
        public void OfAResidenceAndACorrespondenceAddressTheRoutinesCopyToTheKindsTheirRowKindNames()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Wróbel', 'Olga', 'P') RETURNING id");
            var residence = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '2', '2022-02-01', 'Akacjowa') RETURNING id", "p", person);
            var correspondence = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '3', '2022-03-01', 'Wiśniowa') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01kr", "HR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            // Which kinds a routine copies to depends on the kind chosen in this combo, so it is
            // set before each row is selected and copied.
            var kind = ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox;
            // Unlike copies, kind 1 rows are included here; each entry is street and kind, sorted
            // by street and then kind, so originals and copies appear side by side.
            Func<string> kinds = () => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(ulica || ':' || rodzaj, ' ' ORDER BY ulica, rodzaj) FROM ka_adresy WHERE id_ka_perso = :p", "p", person));

            // Residence (2): routine 1 copies it to correspondence (3), routine 2 to registered (1).
            EdenPanels.WithAnswers(() => { kind.SelectedValue = "2"; return true; }, "OK");
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(panel, "id", residence);
            EdenPanels.Click(panel, "TBHR01D2CPRZ1");
            EdenPanels.Click(panel, "TBHR01D2CPRZ2");
            Assert.Equal("Akacjowa:1 Akacjowa:2 Akacjowa:3 Wiśniowa:3", kinds());
            Assert.Empty(EdenHost.Dialogs);
            // Correspondence (3): routine 3 copies it to registered (1) and residence (2).
            EdenPanels.WithAnswers(() => { kind.SelectedValue = "3"; return true; }, "OK");
            EdenPanels.SelectRow(panel, "id", correspondence);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR01D2CPRZ3");
            Assert.Equal("Akacjowa:1 Akacjowa:2 Akacjowa:3 Wiśniowa:1 Wiśniowa:2 Wiśniowa:3", kinds());
            Assert.Empty(EdenHost.Dialogs);
            employees.MyForm.Dispose();
        }

        /// <summary>
        /// The operator in opera decides the cell type: '&gt;' turns the value cell into a text
        /// box, while '=' and a missing operator leave the combo box.
        /// </summary>
        [Fact]
        public void EnteringTheViewerValueMakesItATextBoxForAnOperatorOtherThanEqualOrNotEqual()
        {
            EdenHost.Connect();
            var greater = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera) VALUES ('Kadry KQ', 'rok', '2020', '>') RETURNING id");
            var equal = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera) VALUES ('Kadry KQ', 'dzial', 'A', '=') RETURNING id");
            var none = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne) VALUES ('Kadry KQ', 'stanowisko', 'B') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhs20kq", "HS20");
            var style = panel.Grid.GetColStyleInfo("rowne");
            // CellType is reset to MyComboBox before every edit, so the returned type shows only
            // what entering that row's rowne cell did.
            Func<object, string> entered = id =>
            {
                // As HS20's A06 leaves a list field's value column.
                style.CellType = "MyComboBox";
                EdenPanels.EditRow(panel, id, "rowne", true, 2, new object[0]);
                return style.CellType;
            };

            Assert.Equal("MyTextBox", entered(greater));
            Assert.Equal("MyComboBox", entered(equal));
            Assert.Equal("MyComboBox", entered(none));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// The stored value '2024-01|2024-02' is replaced by a range whose second part has month
        /// 13. The cell type is set to the date picker after BeginEdit, so Save checks the value as
        /// a date.
        /// </summary>
        [Fact]
        public void SavingAViewerDateRangeEndingInMonthThirteenIsRefusedWithTheDateMessage()
        {
            EdenHost.Connect();
            var range = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera) VALUES ('Kadry KQ', 'd_start', '2024-01|2024-02', '<=>') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhs20kq", "HS20");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", range);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // As HS20's A06 leaves a date field's value column.
                panel.Grid.GetColStyleInfo("rowne").CellType = "MyDateTimePicker";
                controller.SetCellValue("rowne", "2024-01|2024-13");
                controller.Save(panel);
                return true;
            }, "OK");

            // IsEdit still being true shows the save was refused and the record stayed in edit
            // mode.
            Assert.True(controller.IsEdit);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Błędna data"));
            // The pending edit is cancelled so that no unsaved change remains when the form is
            // disposed.
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// With the P1 calendar at June 2026, the March 2026 record is expected to be archived and
        /// the July 2026 record to stay open. The contract ending on 2024-12-31 is the dismissed
        /// one.
        /// </summary>
        [Fact]
        public void TheContractsTimeClockRecordsRefuseADismissedEmployeeAnArchivedMonthAndAnotherYear()
        {
            EdenHost.Connect();
            // The P1 row is deleted before it is inserted, so exactly one calendar row exists
            // whatever earlier tests left behind.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kruk', 'Adam') RETURNING id");
            var working = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-01-01') RETURNING id", "p", person);
            var dismissed = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (:p, DATE '2019-01-01', DATE '2024-12-31') RETURNING id", "p", person);
            var archived = EdenHost.Scalar("INSERT INTO ka_rcp (id_ka_umowy, data, rok, mc, dzien) VALUES (:u, DATE '2026-03-02', 2026, 3, 2) RETURNING id", "u", working);
            var open = EdenHost.Scalar("INSERT INTO ka_rcp (id_ka_umowy, data, rok, mc, dzien) VALUES (:u, DATE '2026-07-01', 2026, 7, 1) RETURNING id", "u", working);
            var contracts = P1PanelTests.OpenShipped("edenhr11kq", "HR11");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(contracts, "id", working); return true; }, "OK");
            EdenPanels.Click(contracts, "TBHR11RCP");
            var records = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11E1A");
            var controller = records.ControlPanelController;
            var year = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(records, "HR11E1ACBROK");
            // With the year set to 2026, both records of the working contract are listed, which is
            // why Count is 2.
            year.ComboBox.SelectedValue = "2026";
            EdenPanels.SelectRow(records, "id", open);
            Assert.Equal(2, controller.Count);

            // A new record takes the combo's year.
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            Assert.Equal("2026", Convert.ToString(controller.GetCellValue("rok")));
            controller.CancelEdit();
            // The date's rule: another year refused, the right one gives its year, month and day.
            EdenPanels.SelectRow(records, "id", open);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("data", new DateTime(2025, 12, 30));
            // The variable result is set on Algor before rule 2 runs on data.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            // Traced: 2025-12-30 gives year 2025 against the tab's 2026, so the message names both
            // years. With 2026-08-04, rule 2 passes and rule 3 fills rok 2026, mc 8 and dzien 4.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "data"); return true; });
            Assert.Contains("Rok zakładki (2026) i rok z daty rcp (2025) jest niezgodny", string.Join(" | ", EdenHost.Dialogs));
            controller.SetCellValue("data", new DateTime(2026, 8, 4));
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(2, "data"); controller.RunAlgorCv(3, "data"); return true; });
            Assert.Equal("2026 8 4", controller.GetCellValue("rok") + " " + controller.GetCellValue("mc") + " " + controller.GetCellValue("dzien"));
            controller.CancelEdit();

            // An archived month is neither edited nor deleted.
            EdenPanels.SelectRow(records, "id", archived);
            EdenHost.Dialogs.Clear();
            // BeginEdit on the archived row is refused with a message answered by OK, so IsEdit
            // stays false.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.False(controller.IsEdit);
            // The Delete confirmation is answered Yes, and the two following messages are each
            // answered OK.
            EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "Yes", "OK", "OK");
            Assert.Contains("Zapis archiwalny - Nie można edytować", string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("Zapis archiwalny - Nie można kasować", string.Join(" | ", EdenHost.Dialogs));
            // The row still exists, showing that the delete was refused.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_rcp WHERE id = :i", "i", archived)));
            contracts.MyForm.Dispose();

            // A dismissed employee's contract takes no new record.
            contracts = P1PanelTests.OpenShipped("edenhr11kq", "HR11");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(contracts, "id", dismissed); return true; }, "OK");
            EdenPanels.Click(contracts, "TBHR11RCP");
            records = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11E1A");
            EdenHost.Dialogs.Clear();
            // AddNew is refused with the dismissal message, so no edit starts.
            EdenPanels.WithAnswers(() => { records.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.Contains("Pracownik zwolniony - nie można  kontynuować (sprawdź datę zwolnienia)", string.Join(" | ", EdenHost.Dialogs));
            Assert.False(records.ControlPanelController.IsEdit);
            contracts.MyForm.Dispose();
            // The readings go, so that the time-clock reports of the tests after list only their own.
            EdenHost.Execute("DELETE FROM ka_rcp WHERE id_ka_umowy IN (:w, :d)", "w", working, "d", dismissed);
        }
    }
}
