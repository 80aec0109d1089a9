using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's reports started by their RapGrid items on the shipped F1 panels.</summary>
    [Collection("Eden")]
    public class F1ReportPanelPrintsTests
    {
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Paula Wydrukowa", "Wyd#2026pF1", "Firma Wydruki", "Radom", "FWR", 1);

        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        [Fact]
        public void PlkontListsEveryAccountWithItsDescriptionInAccountOrder()
        {
            LogIn("edenplkontf1");
            EdenHost.Execute("DELETE FROM ks_plan_kont; INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2033, 0, '201', 'Rozrachunki z odbiorcami'), (2033, 0, '100', 'Kasa')");

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KF05", "KF05"), "F1RPLKONT", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = AllLines(printer);
            Assert.Equal(new[] { "PLKONT;e01;100;Kasa;", "PLKONT;e01;201;Rozrachunki z odbiorcami;" }, lines.Where(l => l.StartsWith("PLKONT;e01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Vat713DrawsTheSecondPageOnceOnItsFirstPositionAndThePositionsAtTheirPlaces()
        {
            LogIn("edenvat713f1");
            var dek = EdenHost.Scalar("INSERT INTO ks_vat7_dek (wersja) VALUES (13) RETURNING id");
            var vat7 = EdenHost.Scalar("INSERT INTO ks_vat7 (wersja, status) VALUES (13, 'N') RETURNING id");
            // An amount on page 1, then two on page 2 (one a yes-or-no pair answered no, moved by x_przes).
            EdenHost.Execute(
                "INSERT INTO ks_vat7_dek_poz (id_ks_vat7_dek, pozyc, strona, fontname, fontsize, fontstyle, x, y, wyrownanie, format, rodzaj_danych, x_przes) VALUES " +
                "(:d, 10, 1, 'Arial', 9, 0, 150, 80, 1, '### ##0.00', NULL, 0), (:d, 20, 2, 'Arial', 9, 0, 40, 60, 0, '', 'TEKST', 0), " +
                "(:d, 30, 2, 'Arial', 9, 0, 40, 100, 0, '', 'TAKNIE', 30)", "d", dek);
            EdenHost.Execute("INSERT INTO ks_vat7_poz (id_ks_vat7, pozyc, wartosc, wartosc_pop) VALUES (:v, 10, '77', NULL), (:v, 20, 'Anna Nowak', NULL), (:v, 30, '0', NULL)", "v", vat7);
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");
            EdenPanels.SelectRow(panel, "id", vat7);

            var printer = EdenPanels.RunReportItem(panel, "F1RVAT713", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var pages = printer.myImage.Spooler.OrderBy(p => p.Key).Select(p => p.Value.ToList()).ToList();
            Assert.Equal(2, pages.Count);
            Assert.Equal(new[] { "VAT713;EMF;0;0;210;297;vat;", "VAT713;STR; 77.00;Arial;9;0;0;0;0;150.00;80.00;0;1;" }, pages[0]);
            Assert.Equal(new[]
            {
                "VAT713;EMF;0;0;210;297;vat1;", "VAT713;STR;Anna Nowak;Arial;9;0;0;0;0;40.00;60.00;0;0;", "VAT713;STR;X;Arial;9;0;0;0;0;70.00;100.00;0;0;",
            }, pages[1]);
            printer.MyForm.Dispose();
        }
    }
}
