/*
 * Seeds the rows behind three reports with single chained SQL statements, logs a new user in,
 * opens a shipped M1 tab and checks the semicolon lines its report printer spooled. Open performs
 * the login and the tab lookup for every test. MI03DRU01 and BPRR08DRUK run for a selected row;
 * MGOPAKOWANIA runs through M1Shipped.Report with a calendar range and flags. Each test disposes
 * its form; the seeded rows stay.
 */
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
            // Every test passes the same login and company details here before its tab is taken.
            EdenHost.LogInNewUser("edenrapm1p", "Marek Magazyn", "Mag#2026panelM1", "Firma Magazynowa", "Gdańsk", "DEM", 1);
            return M1Shipped.Tab(panel);
        }

        [Fact]
        public void Mi03dru01PrintsThePricedSheetWithLineValuesRoundedAndTheRetailTotalOfAGroupThatKeepsRetailPrices()
        {
            EdenHost.Connect();
            // One statement inserts a unit, a warehouse, an inventory group with b_cena3 true,
            // sheet 4 of that group, two items and one sheet line for each, then returns the
            // sheet's id.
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
            // The print runs for the sheet selected above.
            var printer = EdenPanels.RunReportItem(panel, "M1MI03DRU01", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // N-1 gives 40.5 × 2.00 = 81.00, or 40.5 × 2.50 = 101.25 at retail; S-2 gives 3 × 0.50
            // = 1.50 at retail. The totals are 81.00 + 1.00 = 82.00 and 101.25 + 1.50 = 102.75
            // over 40.5 + 3 = 43.500 units.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The sheet number 4 is followed by the group's opis_numeru_ark /ZC.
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
            // The closing line names the last position, 2.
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
                "t AS (INSERT INTO mg_dowody (typdo, opera) VALUES ('OPRoz1', '2'), ('OPZwr1', '1'), ('OPWz1', '2'), ('WZ', '2') RETURNING id, typdo), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) SELECT v.i, v.n, j.id FROM j, (VALUES ('6-SKR', 'Skrzynka'), ('7-PAL', 'Paleta')) v (i, n) RETURNING id, indek), " +
                "v (typdo, numer, indek, ilosc) AS (VALUES ('OPRoz1', 1, '6-SKR', 10.000), ('OPZwr1', 2, '6-SKR', 4.000), ('OPWz1', 3, '6-SKR', 1.000), " +
                "('WZ', 4, '6-SKR', 99.000), ('OPRoz1', 5, '7-PAL', 5.000)), " +
                "d AS (INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, id_kontr_perso, numer, data) " +
                "SELECT m.id, t.id, kp.id, v.numer, '2026-03-10' FROM m, kp, v JOIN t ON t.typdo = v.typdo RETURNING id, numer) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, lporz, ilosc) SELECT d.id, s.id, 1, v.ilosc FROM v JOIN d ON d.numer = v.numer JOIN s ON s.indek = v.indek");

            var panel = Open("M1MAGAZYNY");
            // The calendar range January to March 2026 covers the seeded documents; analit true
            // brings in the document lines shown as p03 below.
            var printer = M1Shipped.Report(panel, "M1MGOPAKOWANIA", new Dictionary<string, object>
            {
                ["analit"] = true, ["WarSelekt"] = "", ["rokKala"] = 2026, ["mcKala"] = 1, ["rokKalb"] = 2026, ["mcKalb"] = 3,
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // 6-SKR: 10 issued, 4 returned and 1 sold leave 5.000; the WZ document's 99 and the 5
            // issued of 7-PAL appear in none of the p01 to p03 lines.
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
        [Fact]
        public void Bprr08drukSplitsTheReturnShipmentsTransportCostByOrderWeightWithTheRemainderOnTheLastOrder()
        {
            EdenHost.Connect();
            // Three orders of equal package weight on a shipment of 3 t costing 100.00.
            var wysylka = EdenHost.Scalar(
                "WITH k AS (INSERT INTO kontr (skrot) VALUES ('Stalbud') RETURNING id), " +
                "w AS (INSERT INTO kraty.kr_wysylki_powrot (id_kontr, datapow, waga, k_transport) SELECT id, '2026-03-12', 3.000, 100.00 FROM k RETURNING id), " +
                "r AS (INSERT INTO kraty.kr_rejestry_zlec (rejestr) VALUES ('KR') RETURNING id), " +
                "v (nr, rodzaj) AS (VALUES (1, 'KZ1'), (2, 'KW1'), (3, 'KZ2')), " +
                "z AS (INSERT INTO kraty.kr_zlec (id_kr_rejestry_zlec, rok_kal, nr_zlec, nr_podzlec) SELECT r.id, 2026, v.nr, 1 FROM r, v RETURNING id, nr_zlec), " +
                "zs AS (INSERT INTO kraty.kr_zlec_spec (rodzaj) SELECT rodzaj FROM v RETURNING id, rodzaj), " +
                "p AS (INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) SELECT z.nr_zlec, z.id FROM z RETURNING id, id_kr_zlec), " +
                "ps AS (INSERT INTO kraty.kr_paczki_spec (id_kr_paczki, id_kr_zlec_spec, waga1) " +
                "SELECT p.id, zs.id, 1.000 FROM p JOIN z ON z.id = p.id_kr_zlec JOIN v ON v.nr = z.nr_zlec JOIN zs ON zs.rodzaj = v.rodzaj RETURNING id), " +
                "ws AS (INSERT INTO kraty.kr_wysylki_spec (id_kr_wysylki_powrot, id_kr_paczki, waga1) SELECT w.id, p.id, 1.000 FROM w, p RETURNING id) " +
                "SELECT id FROM w");

            var panel = Open("PRR08");
            EdenPanels.SelectRow(panel, "id", wysylka);
            // The print runs for the shipment selected above.
            var printer = EdenPanels.RunReportItem(panel, "M1BPRR08DRUK", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each order's 1.000 of 3.000 is 33.33 % and 33.33 of 100.00; the third order takes
            // 100.00 − 66.66 = 33.34 and 3.000 − 2.00 = 1.000.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The header shows the customer's short name and the return date.
            Assert.Contains(lines, line => line.StartsWith("BPRR08DRUK;STR;Stalbud z dnia 12.03.2026 r.;"));
            // 33.33 % of the cost each, the last order the remainder to 100 %, to the full cost and to the
            // shipment's weight (3.000 less the others' 2.00), which is the total weight.
            Assert.Equal(new[]
            {
                "BPRR08DRUK;p01;1;2026/KR/00001.1;KZ;1.00;33.33 %;33.33;",
                "BPRR08DRUK;p01;2;2026/KR/00002.1;KW;1.00;33.33 %;33.33;",
                "BPRR08DRUK;p01;3;2026/KR/00003.1;KZ;1.000;33.34 %;33.34;",
                "BPRR08DRUK;p02;;;RAZEM;3.000;100.00 %;100.00;",
            }, lines.Where(line => System.Text.RegularExpressions.Regex.IsMatch(line, "^BPRR08DRUK;p0[12];")));
            panel.MyForm.Dispose();
        }
    }
}
