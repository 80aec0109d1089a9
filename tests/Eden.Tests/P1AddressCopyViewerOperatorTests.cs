using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's address copy buttons BHR01D2C on HR01D2C (kadry.przepisz_adres) and the viewer's value rule HS20_rowne on HS20.</summary>
    [Collection("Eden")]
    public class P1AddressCopyViewerOperatorTests
    {
        [Fact]
        public void TheCopyButtonsCopyTheAddressToTheKindsTheirRoutineNamesOncePerDateAndNotWithoutADate()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Zając', 'Ewa') RETURNING id");
            var registered = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, miejscowosc, email, kraj) " +
                "VALUES (:p, '1', '2023-05-01', 'Klonowa', '3', 'Radom', 'ewa@firma.pl', 'PL') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '1', '2023-09-01', 'Brzozowa')", "p", person);
            var undated = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, ulica) VALUES (:p, '1', 'Polna') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01kq", "HR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            Func<string> copies = () => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', rodzaj, d_od, ulica, miejscowosc, email, kraj), ' ' ORDER BY rodzaj, d_od) FROM ka_adresy WHERE id_ka_perso = :p AND rodzaj <> '1'", "p", person));
            EdenPanels.SelectRow(panel, "id", registered);
            EdenHost.Dialogs.Clear();

            // Of a registered address (kind 1): routine 1 copies it to residence (2), routine 2 to correspondence (3).
            EdenPanels.Click(panel, "TBHR01D2CPRZ1");
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            EdenPanels.Click(panel, "TBHR01D2CPRZ2");
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL 3;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            // Routine 3 copies to both other kinds; where a kind already has that date, it is not copied again.
            EdenPanels.Click(panel, "TBHR01D2CPRZ3");
            Assert.Equal("2;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL 3;2023-05-01;Klonowa;Radom;ewa@firma.pl;PL", copies());
            Assert.Empty(EdenHost.Dialogs);
            // An address with no start date is not copied.
            EdenPanels.SelectRow(panel, "id", undated);
            EdenPanels.Click(panel, "TBHR01D2CPRZ3");
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ka_adresy WHERE id_ka_perso = :p AND rodzaj <> '1'", "p", person));
            employees.MyForm.Dispose();
        }

        [Fact]
        public void OfAResidenceAndACorrespondenceAddressTheRoutinesCopyToTheKindsTheirRowKindNames()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Wróbel', 'Olga') RETURNING id");
            var residence = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '2', '2022-02-01', 'Akacjowa') RETURNING id", "p", person);
            var correspondence = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '3', '2022-03-01', 'Wiśniowa') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01kr", "HR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            var kind = ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox;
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

        [Fact]
        public void EnteringTheViewerValueMakesItATextBoxForAnOperatorOtherThanEqualOrNotEqual()
        {
            EdenHost.Connect();
            var greater = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera) VALUES ('Kadry KQ', 'rok', '2020', '>') RETURNING id");
            var equal = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera) VALUES ('Kadry KQ', 'dzial', 'A', '=') RETURNING id");
            var none = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne) VALUES ('Kadry KQ', 'stanowisko', 'B') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhs20kq", "HS20");
            var style = panel.Grid.GetColStyleInfo("rowne");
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
    }
}
