using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's reports shipped on the M1 panels' tool strips by 133_report_m1_panel_reports.sql, started by their items.</summary>
    [Collection("Eden")]
    public class M1ReportPanelReportsTests
    {
        private static MyControlPanel Open(string panel)
        {
            EdenHost.LogInNewUser("edenrapm1p", "Marek Magazyn", "Mag#2026panelM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            return M1Shipped.Tab(panel);
        }

        [Fact]
        public void Mi03dru01PrintsThePricedSheetWithLineValuesRoundedAndTheRetailTotalOfAGroupThatKeepsRetailPrices()
        {
            EdenHost.Connect();
            var arkusz = EdenHost.Scalar(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M03', 'Magazyn cen') RETURNING id), " +
                "g AS (INSERT INTO mg_grupy_inw (id_mg_magazyny, grupa, rok, opis_numeru_ark, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, os_materialna, b_cena3) " +
                "SELECT id, 'G3', 2026, '/ZC', '2026-03-31', '2026-03-30', '2026-03-31', 'Jan Prezes', 'Piotr Magazynier', true FROM m RETURNING id), " +
                "a AS (INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) SELECT id, 4 FROM g RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('S-2', 'Śruba M8'), ('N-1', 'Nakrętka M8')) v (i, n) RETURNING id, indek), " +
                "p AS (INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena, cena3) " +
                "SELECT a.id, s.id, v.lporz, v.ilosc, v.ilosc, v.cena, v.cena3 FROM a, (VALUES ('S-2', 2, 3.000, 0.333, 0.50), ('N-1', 1, 40.500, 2.00, 2.50)) v (indek, lporz, ilosc, cena, cena3) " +
                "JOIN s ON s.indek = v.indek) SELECT id FROM a");

            var panel = Open("MI03");
            EdenPanels.SelectRow(panel, "id", arkusz);
            var printer = EdenPanels.RunReportItem(panel, "M1MI03DRU01", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains(lines, line => line.StartsWith("MI03DRU01;STR;ARKUSZ SPISU Z NATURY NR 4/ZC;"));
            Assert.Contains(lines, line => line.StartsWith("MI03DRU01;STR;MAGAZYN: M03 - Magazyn cen;"));
            // By line number; each value rounded on its line (3 x 0.333 = 1.00), the retail line below each.
            Assert.Equal(new[]
            {
                "MI03DRU01;p03;1;N-1;Nakrętka M8;szt;40.500;2.0000;81.00;",
                "MI03DRU01;p04;;;;;;2.5000;101.25;",
                "MI03DRU01;p03;2;S-2;Śruba M8;szt;3.000;0.3330;1.00;",
                "MI03DRU01;p04;;;;;;0.5000;1.50;",
                "MI03DRU01;p05;;;RAZEM;;43.500;;82.00;",
                "MI03DRU01;p06;;;RAZEM W CENACH DETALICZNYCH;;43.500;;102.75;",
            }, lines.Where(line => System.Text.RegularExpressions.Regex.IsMatch(line, "^MI03DRU01;p0[3-6];")));
            Assert.Contains("MI03DRU01;s01;;Spis zakończono na pozycji 2;;;;", lines);
            panel.MyForm.Dispose();
        }
        [Fact]
        public void MgopakowaniaSettlesEachCustomersPackagingAsIssuedLessReturnedLessSoldOverTheItemsAndTypesItCounts()
        {
            EdenHost.Connect();
            // Packaging (index 6...) issued (OPRoz), returned (OPZwr) and sold (OPWz) to one customer;
            // an item outside the packaging index and a document of another type count for nothing.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO mg_jmiar (jmiar) VALUES ('szt') RETURNING id), " +
                "m AS (INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('OPK', 'Opakowania') RETURNING id), " +
                "k AS (INSERT INTO kontr (nazwa1, miejsce, nip) VALUES ('Sklep Ala', 'Toruń', '111-22-33') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), " +
                "t AS (INSERT INTO mg_dowody (typdo) VALUES ('OPRoz1'), ('OPZwr1'), ('OPWz1'), ('WZ') RETURNING id, typdo), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('6-SKR', 'Skrzynka'), ('7-PAL', 'Paleta')) v (i, n) RETURNING id, indek), " +
                "v (typdo, numer, indek, ilosc) AS (VALUES ('OPRoz1', 1, '6-SKR', 10.000), ('OPZwr1', 2, '6-SKR', 4.000), ('OPWz1', 3, '6-SKR', 1.000), " +
                "('WZ', 4, '6-SKR', 99.000), ('OPRoz1', 5, '7-PAL', 5.000)), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, id_kontr_perso, numer, data) " +
                "SELECT m.id, t.id, kp.id, v.numer, '2026-03-10' FROM m, kp, v JOIN t ON t.typdo = v.typdo RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc) SELECT d.id, s.id, 1, v.ilosc FROM v JOIN d ON d.numer = v.numer JOIN s ON s.indek = v.indek");

            var panel = Open("M1MAGAZYNY");
            var printer = M1Shipped.Report(panel, "M1MGOPAKOWANIA", new Dictionary<string, object>
            {
                ["analit"] = true, ["WarSelekt"] = "", ["rokKala"] = 2026, ["mcKala"] = 1, ["rokKalb"] = 2026, ["mcKalb"] = 3,
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains(lines, line => line.StartsWith("MGOPAKOWANIA;STR;Rozliczenie opakowań;"));
            // The customer, its documents' lines (analytic), then the item's settlement: 10 - 4 - 1 held.
            Assert.Equal(new[]
            {
                "MGOPAKOWANIA;p01;111-22-33  Sklep Ala  Toruń;;;;;;;;;;;;;",
                "MGOPAKOWANIA;p03;6-SKR;;OPK;OPRoz1;1;2026-03-10 00:00:00;1;szt;10.000;0.000;0.000;;",
                "MGOPAKOWANIA;p03;6-SKR;;OPK;OPZwr1;2;2026-03-10 00:00:00;1;szt;0.000;4.000;0.000;;",
                "MGOPAKOWANIA;p03;6-SKR;;OPK;OPWz1;3;2026-03-10 00:00:00;1;szt;0.000;0.000;1.000;;",
                "MGOPAKOWANIA;p02;6-SKR;;Skrzynka;;;;;szt;10.000;4.000;1.000;5.000;",
            }, lines.Where(line => System.Text.RegularExpressions.Regex.IsMatch(line, "^MGOPAKOWANIA;p0[1-3];")));
            panel.MyForm.Dispose();
        }
    }
}
