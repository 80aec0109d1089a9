using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 019's register reports, started by the RapGrid items of the asset register TR01 in the
    /// S1 module form (period March 2026) with their selection form's answers.
    /// </summary>
    [Collection("Eden")]
    public class S1RegisterReportTests
    {
        /// <summary>
        /// Two assets (numbers and groups of the test's own: the reports list every asset) with their 2026 accounts (book B, and tax P where taxRate is given): an opening
        /// value and depreciation (month 0), an increase and a depreciation rate in February, a rate
        /// in March, in the yearly value account's months (st_stam_k) and its monthly records (st_stam_m).
        /// </summary>
        private static MyControlPanel Register(string login, string tag, decimal? taxRate = null)
        {
            var panel = S1ReportTests.Open(login, "MMS1TR01", "TR01");
            var kst = EdenHost.Scalar("INSERT INTO st_kst (kods, opis) VALUES ('491', 'Koparki') RETURNING id");
            var own = EdenHost.Scalar("INSERT INTO st_zrodla (rodzk, opis, koszty) VALUES ('W', 'Własne', true) RETURNING id");
            foreach (var a in new[] { new object[] { tag + "-1", "Koparka", tag + "4", 1000m, 200m, 10m }, new object[] { tag + "-2", "Wiertarka", tag + "8", 500m, 0m, 5m } })
            {
                var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, id_st_kst, b_dat1p, dataf) VALUES (:n, :naz, :g, :k, '2025-06-05', '2025-06-01') RETURNING id",
                    "n", a[0], "naz", a[1], "g", a[2], "k", kst);
                foreach (var typam in taxRate == null ? new[] { "B" } : new[] { "B", "P" })
                {
                    var rate = typam == "B" ? a[5] : taxRate;
                    var stam = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld) VALUES (:i, :t, 2026, 20, 'L') RETURNING id", "i", id, "t", typam);
                    foreach (var table in new[] { "st_stam_k", "st_stam_m" })
                    {
                        EdenHost.Execute("INSERT INTO " + table + " (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:s, 0, :bo, 0, 0, 100, 0), (:s, 2, :w, 0, :r, 0, 0), (:s, 3, 0, 0, :r, 0, 0)",
                            "s", stam, "bo", a[3], "w", a[4], "r", rate);
                    }
                    // The account's months are of the asset's own financing.
                    EdenHost.Execute("UPDATE st_stam_k SET id_st_zrodla = :z WHERE id_st_stam = :s", "z", own, "s", stam);
                }
            }
            return panel;
        }

        /// <summary>The report of the register's item run with the selection form's answers: March 2026, book depreciation, rows printed.</summary>
        private static List<string> Run(MyControlPanel panel, string item)
        {
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, item, true, new Dictionary<string, object>
            {
                ["rokKala"] = 2026, ["mcKala"] = 3, ["rokKalb"] = 2026, ["mcKalb"] = 3, ["atypam"] = "B", ["typam"] = "B", ["prrmm"] = "202612",
                ["pozabil"] = false, ["bo"] = "N", ["analit"] = false, ["szczegol"] = true,
            });
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return S1ReportTests.AllLines(printer);
        }

        /// <summary>The line after the one that holds text (an asset's second line follows its first).</summary>
        private static string After(List<string> lines, string text)
        {
            var i = lines.FindIndex(l => l.Contains(text));
            Assert.True(i >= 0 && i + 1 < lines.Count, text + " not in " + string.Join(" / ", lines));
            return lines[i + 1];
        }

        [Fact]
        public void ObrotysaldaPrintsEachAssetsOpeningTurnoverAndBalanceOfValueAndDepreciation()
        {
            var panel = Register("edenobroty", "OB");

            var lines = Run(panel, "TBTR01OBROTY");

            Assert.Contains(lines, l => l.StartsWith("OBROTYSALDA;STR;Zestawienie obrotów i sald II;"));
            // Value: opening 1000, February's increase; depreciation: opening 100, February's and March's rates.
            Assert.Contains(lines, l => l.StartsWith("OBROTYSALDA;p03;") && l.EndsWith(";OB-1;25.06.01;25.06.05;1000;200;0;1200;20;"));
            Assert.Equal("OBROTYSALDA;p04;;Koparka;;;100;20;0;120;Umorzenie;", After(lines, ";OB-1;"));
            Assert.Contains(lines, l => l.StartsWith("OBROTYSALDA;p03;") && l.EndsWith(";OB-2;25.06.01;25.06.05;500;0;0;500;20;"));
            Assert.Equal("OBROTYSALDA;p04;;Wiertarka;;;100;10;0;110;Umorzenie;", After(lines, ";OB-2;"));
            // The totals by group.
            Assert.Equal("OBROTYSALDA;p05;;Umorzenie;;;100;20;0;120;;", After(lines, ";Grupa: OB4 Wartość;;;1000;200;0;1200;;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void StzestawienieobrSumsValueAndDepreciationTurnoverByGroup()
        {
            var panel = Register("edenzestobr", "ZO");

            var lines = Run(panel, "TBTR01ZESTOBR");

            // Values by group: opening, March's and the year's turnover, balance; then depreciation by group.
            var umorzenia = lines.IndexOf("STZESTAWIENIEOBR;p04;Zestawienie umorzeń;;;;;;;;");
            Assert.True(lines.IndexOf("STZESTAWIENIEOBR;p04;Zestawienie wartości;;;;;;;;") < umorzenia);
            Assert.True(lines.IndexOf("STZESTAWIENIEOBR;p03;;ZO4;1000;0;0;200;0;1200;") is int w && w >= 0 && w < umorzenia, string.Join(" / ", lines));
            Assert.Contains("STZESTAWIENIEOBR;p03;;ZO8;500;0;0;0;0;500;", lines);
            Assert.True(lines.LastIndexOf("STZESTAWIENIEOBR;p03;;ZO4;100;0;0;0;0;100;") > umorzenia, string.Join(" / ", lines));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Planam1PrintsEachAssetsValueDepreciationAndTheYearsRatesByGroup()
        {
            var panel = Register("edenplanam1", "PA");

            var lines = Run(panel, "TBTR01PLAN1");

            Assert.Contains(lines, l => l.StartsWith("PLANAM1;STR;Plan amortyzacji wg. miejsc użytkowania;"));
            // Gross value, depreciation to date (opening 100 and the rates), net value, the year's rates; by group.
            Assert.Contains("PLANAM1;p03;PA-1;Koparka;PA4;20;1200;120;1080;20;0;", lines);
            Assert.Contains("PLANAM1;p03;PA-2;Wiertarka;PA8;20;500;110;390;10;0;", lines);
            Assert.Contains("PLANAM1;p04;;;PA4;;1200;120;1080;20;", lines);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RoznicestPrintsTheBookAndTaxDepreciationOfEachAssetWithTheirDifference()
        {
            var panel = Register("edenroznice", "RO", 8m);

            var lines = Run(panel, "TBTR01ROZNICE");

            Assert.Contains(lines, l => l.StartsWith("ROZNICEST;STR;Różnice bilansowo/podatkowo;"));
            // Book: depreciation 100 + 2 * 10, March's 10; tax 100 + 2 * 8, March's 8: a difference of 4 to date, 2 in March.
            var i = lines.FindIndex(l => l.StartsWith("ROZNICEST;p03;") && l.EndsWith(";RO-1;;;1200;120;1080;10;;;B;"));
            Assert.True(i >= 0, string.Join(" / ", lines));
            Assert.Equal("ROZNICEST;p07;;Koparka;;;200;20;;;;;20;", lines[i + 1]);
            Assert.Equal("ROZNICEST;p04;;;;;1200;116;1084;8;4;;P;", lines[i + 2]);
            Assert.Equal("ROZNICEST;p04;;;;;200;16;;;2;;20;", lines[i + 3]);
            panel.MyForm.Dispose();
        }
    
        /// <summary>
        /// An asset of its own financing source (not costs) with a 2026 book account (opening 1000 and
        /// 100, an increase of 200 in February, rates of 10 in February and March), an acceptance
        /// document of 2025 and a cost account for March.
        /// </summary>
        private static MyControlPanel AssetWithAccount(string login, string nrinw, string konto)
        {
            var panel = S1ReportTests.Open(login, "MMS1TR01", "TR01");
            var grant = EdenHost.Scalar("INSERT INTO st_zrodla (rodzk, opis, koszty) VALUES ('D', 'Dotacja', false) RETURNING id");
            var ot = EdenHost.Scalar("INSERT INTO st_typdow (typdow, opera) VALUES ('OT', 'OT') RETURNING id");
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, b_dat1p, dataf) VALUES (:n, 'Koparka', 'E4', '2025-06-05', '2025-06-01') RETURNING id", "n", nrinw);
            var stam = EdenHost.Scalar("INSERT INTO st_stam (id_st_stewi, typam, rok, st_am, metld) VALUES (:i, 'B', 2026, 20, 'L') RETURNING id", "i", id);
            foreach (var table in new[] { "st_stam_k", "st_stam_m" })
            {
                EdenHost.Execute("INSERT INTO " + table + " (id_st_stam, mc, wzw_da, wzm_da, rata, uzw, uzm) VALUES (:s, 0, 1000, 0, 0, 100, 0), (:s, 2, 200, 0, 10, 0, 0), (:s, 3, 0, 0, 10, 0, 0)", "s", stam);
            }
            EdenHost.Execute("UPDATE st_stam_k SET id_st_zrodla = :z WHERE id_st_stam = :s", "z", grant, "s", stam);
            EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, d_nabycia, d_przyjecia, id_st_typdow, nr_dowodu, rok, mc) VALUES (:i, '2025-06-05', '2025-06-01', '2025-06-05', :t, 3, 2025, 6)", "i", id, "t", ot);
            EdenHost.Execute("INSERT INTO st_koszt (id_st_stewi, konto, procent, rok_kal, mc_kal, rok, mc, b_wartosc, p_wartosc) VALUES (:i, :k, 100, 2026, 3, 2026, 3, 10, 10)", "i", id, "k", konto);
            return panel;
        }

        [Fact]
        public void StkontakosztSumsTheValueAndDepreciationOfTheAssetsOfEachCostAccount()
        {
            var panel = AssetWithAccount("edenkontakoszt", "KK-1", "402-KK");

            var lines = Run(panel, "TBTR01KONTAKOSZT");

            Assert.Contains(lines, l => l.StartsWith("STKONTAKOSZT;STR;Analityka kont;"));
            // The account's block: value (opening, to date, March, depreciation to date, net) and depreciation.
            var i = lines.FindIndex(l => l.StartsWith("STKONTAKOSZT;p03;") && l.Contains(";402-KK;"));
            Assert.True(i >= 0, string.Join(" / ", lines));
            Assert.Equal("STKONTAKOSZT;p04;;KK-1;Koparka;;;;;;", lines[i + 1]);
            Assert.Equal("STKONTAKOSZT;p06;;Razem konto;402-KK;1000.00;200.00;0.00;20.00;1080.00;", After(lines.Skip(i).ToList(), ";Razem umorzenie;100.00;0.00;0.00;10.00;0;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void EwidencjastPrintsEachAssetsDocumentsCostAccountsAndItsSourcesShare()
        {
            var panel = AssetWithAccount("edenewidencja", "EW-1", "402-EW");

            var lines = Run(panel, "TBTR01EWID");

            var i = lines.IndexOf("EWIDENCJAST;p04;EW-1;Koparka;;;;;;");
            Assert.True(i >= 0, string.Join(" / ", lines));
            var card = lines.Skip(i).Take(9).ToList();
            // The acceptance document, the cost account, the grant's share (not a tax cost: NKUP), the values to March.
            Assert.Contains("EWIDENCJAST;p07;OT/3;3;2025.06.05;202506;0.00;0.00;;", card);
            Assert.Contains("EWIDENCJAST;p06;Konta kosztów:;;402-EW;;;;;", card);
            Assert.Contains("EWIDENCJAST;p07;D NKUP;;1 200.00;20.00;120.00;10.00;;", card);
            Assert.Contains("EWIDENCJAST;p05;;;2025.06.01;1000;1200;1080;20;", card);
            panel.MyForm.Dispose();
        }
    }
}
