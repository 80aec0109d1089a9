using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>P1's dictionaries and registers that nothing filled, entered on their panels (346) and read by its rules: a postal
    /// code entered on Słowniki > Kody pocztowe fills an employee's address, a suspension entered below an employment is copied
    /// into the absences.</summary>
    [Collection("Eden")]
    public class P1StaffRegistersEnteredTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Dodaj on the panel, the cells typed, Zapisz; the panel's form active as the commands want it.</summary>
        private static void Enter(MyControlPanel panel, params (string, object)[] cells)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDADD");
            panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
            foreach (var (column, value) in cells) EdenPanels.ChangeCell(panel, column, value);
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(panel.ControlPanelController.IsEdit, Dialogs());
        }

        /// <summary>The detail panel that the item on the panel's strip opens below it.</summary>
        private static MyControlPanel Detail(MyControlPanel panel, string item, string name)
        {
            EdenPanels.Click(panel, item, "OK");
            Application.DoEvents();
            return panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
        }

        [Fact]
        public void APostalCodeEnteredFillsAnAddressAndASuspensionEnteredBecomesAnAbsence()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'; INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            EdenHost.Execute("DELETE FROM kody_pocztowe WHERE kod = '38-136'");
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, opis) SELECT 'WOJEWODZTWO', 'PODKARPACKIE' " +
                "WHERE NOT EXISTS (SELECT 1 FROM iksys.sl_literalny WHERE kods = 'WOJEWODZTWO' AND opis = 'PODKARPACKIE')");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Sowa', 'Iga', 'P') RETURNING id");
            var address = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica) VALUES (:p, '1', '2024-03-01', 'Polna') RETURNING id", "p", person);
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2020-01-01') RETURNING id", "p", person);
            var form = P1PanelTests.OpenModule("edenreg136");
            try
            {
                Enter(EdenPanels.OpenTab(form, "MMP1KODYPOCZ", "P1KODYPOCZ"), ("kod", "38-136"), ("miejscowosc", "Zmiennica"), ("gmina", "Brzozów"),
                    ("powiat", "brzozowski"), ("wojewodztwo", "podkarpackie"));

                // The address's code typed without its dash fills the empty town, province, district, post office and commune.
                var employees = EdenPanels.OpenTab(form, "MMP1HR01", "HR01");
                EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
                var addresses = Detail(employees, "TBHR01ADRESY", "HR01D2C");
                EdenPanels.SelectRow(addresses, "id", address);
                EdenPanels.ChangeCell(addresses, "kod_pocztowy", "38136");
                var controller = addresses.ControlPanelController;
                Assert.Equal("Zmiennica;PODKARPACKIE;brzozowski;Zmiennica;Brzozów",
                    string.Join(";", new[] { "miejscowosc", "wojewodztwo", "powiat", "poczta", "gmina" }.Select(c => Convert.ToString(controller.GetCellValue(c)))));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });

                // A suspension entered below the employment: its June part becomes June's absence.
                var employments = EdenPanels.OpenTab(form, "MMP1HR11", "HR11");
                EdenPanels.SelectRow(employments, "id", contract);
                Enter(Detail(employments, "TBHR11ZAWIESZ", "HR11ZAWIESZ"), ("kuide", "ZW"), ("d_od", new DateTime(2026, 5, 25)), ("d_do", new DateTime(2026, 6, 12)));
                P1PanelTests.ClickMenu(form, "MMP1BHF02", "Yes");
                Assert.Equal("ZW;2026-06-01;2026-06-12;2026;6", Convert.ToString(EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(';', kuide, d_od, d_do, rok, mc), ' ') FROM ka_kurch WHERE id_ka_umowy = :u", "u", contract)));
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM kody_pocztowe WHERE kod = '38-136'");
            }
        }
    }
}
