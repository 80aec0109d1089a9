using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// P1's leave reports picked in "Raporty z parametrami" (URLOPYUW, BOURLOP) run on the shipped schema; a PIT-11 row of
    /// E-deklaracje goes to Excel ("Eksport do Excela").
    /// </summary>
    [Collection("Eden")]
    public class P1LeaveReportsDeclarationExcelTests
    {
        /// <summary>
        /// An employee's leave rows of the year (due, carried over, a remark): "Kartoteka urlopowa - uwagi" lists the remark,
        /// "Bilans otwarcia urlopów na rok" the days due and carried over.
        /// </summary>
        [Fact]
        public void TheLeaveReportsPickedFromTheListListTheEmployeesLeave()
        {
            EdenHost.LogInNewUser("edenurlopuw", "Halina Kadrowa", "Url#2026opUw", "Firma Kadrowa", "Rzeszów", "DEM", 1);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('URL-01', 'Urlopowa', 'Ewa', 'P') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:p, '2020-01-01', 'ADM') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kuop2, limit_wspol, status, kart_url) VALUES ('U01', 'Urlop wypoczynkowy', '1', false, true)");
            EdenHost.Execute("INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, rok_w, dni_robocz, godz_robocz, min_robocz, uwagi) VALUES " +
                "(:u, 'U01', 'N', 2026, 26, 208, 0, 'Wniosek złożony'), (:u, 'U01', 'Z', 2026, 4, 32, 0, NULL)", "u", contract);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1RAP", "MMP1RAPKADRY");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBMMP1RAPRAPLISTA");
            var window = panel.MyForm.Controls.Find("MMP1RAPKADRY_", true).Single();
            try
            {
                Assert.Contains(Run(window, "URLOPYUW"), l => l.Contains("URL-01") && l.Contains("Urlopowa Ewa") && l.Contains("Wniosek złożony"));
                Assert.Contains(Run(window, "BOURLOP"), l => l.Contains("URL-01") && l.Contains(";4;32;") && l.Contains(";26;208;"));
            }
            finally
            {
                window.FindForm().Dispose();
                EdenHost.Execute("DELETE FROM ka_urlopy WHERE id_ka_umowy = :u; DELETE FROM ka_kcslow WHERE kuide = 'U01'", "u", contract);
            }
        }

        /// <summary>
        /// A PIT-11 declaration whose form has a field of its own (on the details sheet, its value as entered) and a grouped one
        /// (a sheet of its own, named by the field's description): "Eksport do Excela" writes both into the declaration's workbook.
        /// </summary>
        [Fact]
        public void APit11RowGoesToExcelWithItsFieldsAndItsGroupsSheet()
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ, wersja) VALUES (:t, 27) RETURNING id", "t", typ);
            var amount = EdenHost.Scalar("INSERT INTO e_deklaracje_typy_danych (nazwa, typ) VALUES ('Kwota', 'decimal') RETURNING id");
            Func<string, object, object> field = (opis, grouping) => EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, opis, id_e_deklaracje_typy_danych, lp, grouping) " +
                "VALUES (:c, :o, :t, 1, :g) RETURNING id", "c", conf, "o", opis, "t", amount, "g", grouping ?? DBNull.Value);
            var income = field("Przychód", null);
            var payers = field("Płatnicy: kwota", (short)1);
            var declaration = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, xml_save, okres_rozliczeniowy_1, korekta) VALUES (:c, false, '2025', 0) RETURNING id", "c", conf);
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, nr, sort) VALUES (:d, :i, '12500.50', NULL, 1), (:d, :p, '300', 1, 2)",
                "d", declaration, "i", income, "p", payers);
            var file = Path.Combine(Eden.Src.Utils.LocalAppPathProvider.GetLocalPath() ?? "", "edeklaracje", "PIT-11.xlsx");
            File.Delete(file);
            var panel = P1PanelTests.OpenShipped("edenedxls", "E_DEKLARACJE");
            try
            {
                EdenPanels.SelectRow(panel, "id", declaration);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBEDEKXLS");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Open(file);
                Assert.Equal("Przychód 12500.50", workbook.Worksheets[0].Range[2, 1].Text + " " + workbook.Worksheets[0].Range[2, 2].Text);
                Assert.Equal("Płatnicy", workbook.Worksheets[1].Name);
                workbook.Close();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM e_deklaracje_spec WHERE id_e_deklaracje = :d; DELETE FROM e_deklaracje WHERE id = :d", "d", declaration);
            }
        }

        /// <summary>Picks the report in the window's list, runs it by the window's run button; returns its page's lines.</summary>
        private static string[] Run(Control window, string report)
        {
            var combo = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORT");
            var id = EdenHost.Scalar("SELECT id FROM iksys.raporty WHERE object_name = 'MMP1RAPKADRY' AND short_name = :r", "r", report);
            EdenPanels.WithAnswers(() => combo.ComboBox.SelectedValue = id);
            EdenPanels.ClickItem(combo);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(window, "TBRAPRUN");
            Assert.True(EdenHost.Dialogs.Count == 0, report + ": " + string.Join(" | ", EdenHost.Dialogs));
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            return printer.myImage.Spooler[1].ToArray();
        }
    }
}
