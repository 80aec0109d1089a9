/*
 * Tests the stocktaking prints of the S1 module form. Stocktaking writes a group with its sheets
 * and items to the database and returns their ids. Print opens the shipped panel through
 * S1ReportTests.Open, selects one row by its id and runs the panel's report item. The tests then
 * check the spooled lines. Each test passes its own tag, which becomes the department code and the
 * prefix of the inventory numbers, so a test can tell its own items from those of other tests.
 * Print and PrintBothSheets expect no dialog during the print and dispose the panel's form before
 * returning.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 019's stocktaking prints, started by the RapGrid items of the S1 module form's
    /// stocktaking panels: the groups (TI01), their sheets (TI02) and the difference sheets (TI03).
    /// </summary>
    [Collection("Eden")]
    public class S1StocktakingReportTests
    {
        /// <summary>
        /// A stocktaking group of a department of the test's own (its committee and count dates),
        /// numbered sheets with an item each, and where asked a difference sheet (no number) with
        /// a shortage; the asset of each item is in the department since 2025.
        /// </summary>
        private static Dictionary<string, object> Stocktaking(string tag, bool differences = false)
        {
            EdenHost.Connect();
            var ids = new Dictionary<string, object>();
            // The department's code is the test's tag, so the prints show it as the department
            // column and in headings such as "DZIAŁ: SD Spisowy".
            var dzial = EdenHost.Scalar("INSERT INTO st_dzial (kods, opis) VALUES (:k, 'Spisowy') RETURNING id", "k", tag);
            var rodz = EdenHost.Scalar("INSERT INTO st_rodzs (kods, opis) VALUES ('W', 'Wyposażenie') RETURNING id");
            var kst = EdenHost.Scalar("INSERT INTO st_kst (kods, opis) VALUES ('8', 'Narzędzia') RETURNING id");
            // The count runs from 30.03 to 31.03, which BTI01RAP prints as "Spis rozpoczęto" and
            // "Spis zakończono". The chair and the person responsible (przewodniczacy,
            // os_materialna) appear on BTI02RAP's committee line.
            ids["grupa"] = EdenHost.Scalar("INSERT INTO st_grupa (grupa, rok, d_inwentaryzacji, d_poczatek, d_koniec, przewodniczacy, czlonek1, os_materialna, id_st_dzial) " +
                "VALUES (:g, 2026, '2026-03-31', '2026-03-30', '2026-03-31', 'Anna Spis', 'Piotr Licz', 'Jan Magazyn', :d) RETURNING id", "g", tag, "d", dzial);
            // Each tuple holds the sheet number, the suffix of the inventory number, the name and
            // the counted quantity. The third tuple has no sheet number, which makes it a
            // difference sheet: it counts 0 of 1 recorded, a shortage. Take(2) leaves it out
            // unless differences is asked for.
            foreach (var s in new[] { new object[] { 5, "-1", "Młot", 2m }, new object[] { 6, "-2", "Imadło", 1m }, new object[] { null, "-3", "Szlifierka", 0m } }.Take(differences ? 3 : 2))
            {
                // Sheets 5 and 6 are what the prints show as "NR 5" and "NR 6".
                var sheet = EdenHost.Scalar("INSERT INTO st_arkusz (id_st_grupa, nr_arkusza, d_inwentaryzacji, id_st_dzial) VALUES (:g, :n, '2026-03-31', :d) RETURNING id",
                    "g", ids["grupa"], "n", s[0], "d", dzial);
                // The inventory number is the tag plus the suffix, so tag "SB" gives SB-1, SB-2
                // and SB-3. The KŚT group is '8' and the kind is 'W', which the prints show after
                // the department code.
                var asset = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa, id_st_rodzs, id_st_kst, b_dat1p, ilosc) VALUES (:n, :naz, '8', :r, :k, '2025-01-01', 1) RETURNING id",
                    "n", tag + s[1], "naz", s[2], "r", rodz, "k", kst);
                // This document dated 2025-01-01 places the asset in the department. BTI03RAPS
                // counts the department's register assets from it ("Z ewidencji: 3" when all three
                // tuples are taken).
                EdenHost.Execute("INSERT INTO st_stdow (id_st_stewi, d_dowodu, id_st_dzial) VALUES (:a, '2025-01-01', :d)", "a", asset, "d", dzial);
                // Each sheet gets one item at position 1: recorded 1, counted s[3], price 50. For
                // example, Młot counted 2 gives BTI02RAP2 a value of 2 × 50 = 100.00.
                EdenHost.Execute("INSERT INTO st_arkusz_poz (id_st_arkusz, id_st_stewi, lporz, nrinw, nazwa, spis, ilosc_stan, ilosc_spisana, cena) VALUES (:a, :s, 1, :n, :naz, 'B', 1, :sp, 50)",
                    "a", sheet, "s", asset, "n", tag + s[1], "naz", s[2], "sp", s[3]);
                // The key is "arkusz" plus the suffix, giving "arkusz-1", "arkusz-2" and
                // "arkusz-3".
                ids["arkusz" + s[1]] = sheet;
            }
            return ids;
        }

        private static List<string> Print(string login, string menuItem, string panelName, object row, string item)
        {
            var panel = S1ReportTests.Open(login, menuItem, panelName);
            // The report reads the panel's current row, so the row must be selected before the
            // item runs.
            EdenPanels.SelectRow(panel, "id", row);
            EdenHost.Dialogs.Clear();
            var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, item, true));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
            return lines;
        }

        [Fact]
        public void Bti01rapPrintsTheGroupsBlankSheetWithItsCountDates()
        {
            var ids = Stocktaking("SA");

            var lines = Print("edenbti01rap", "MMS1TI01", "TI01", ids["grupa"], "TBTI01RAP");

            // The blank group sheet leaves the sheet number as dots, to be filled in by hand.
            Assert.Contains(lines, l => l.StartsWith("BTI01RAP;STR;Arkusz inwentaryzacyjny środki trwałe nr .............;"));
            Assert.Contains("BTI01RAP;p05;;;Spis rozpoczęto: 30.03.2026 r.;;Spis zakończono: 31.03.2026 r.;;;;", lines);
            Assert.Contains("BTI01RAP;p01;Lp.;Numer inw.;Nazwa;J.m.;Ilość;Cena;Wartość;Uwagi;", lines);
            // The lines are left for the count: no asset of the group is printed.
            Assert.DoesNotContain(lines, l => l.Contains("SA-1"));
        }

        [Fact]
        public void Bti02rapPrintsTheSheetsItemsWithItsCommitteeAndRange()
        {
            var ids = Stocktaking("SB");

            var lines = Print("edenbti02rap", "MMS1TI02", "TI02", ids["arkusz-1"], "TBTI02RAP");

            Assert.Contains("BTI02RAP;p05;;;;ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR 5;;;;;;", lines);
            Assert.Contains("BTI02RAP;p04;;Przewodniczący;Anna Spis;;Jan Magazyn;;;;", lines);
            // After the name come the department code (the tag), the kind W and the KŚT group 8.
            Assert.Contains("BTI02RAP;p03;1;SB-1;Młot;SB;W;8;;;", lines);
            Assert.Contains("BTI02RAP;p04;;Razem arkusz nr 5 od poz. 1 do poz. 1;;;;;;;", lines);
            // Only the selected sheet (number 5) is printed; SB-2 sits on sheet 6.
            Assert.DoesNotContain(lines, l => l.Contains("SB-2"));
        }

        [Fact]
        public void Bti02rap2PrintsTheCountedAndRecordedQuantitiesWithTheCountedValue()
        {
            var ids = Stocktaking("SC");

            var lines = Print("edenbti02rap2", "MMS1TI02", "TI02", ids["arkusz-1"], "TBTI02RAP2");

            Assert.Contains("BTI02RAP2;p01;Lp.;Numer inw.;Nazwa;Dział;Rodz.;KŚT;Il. spis;Il. ewid.;Wartość;Uwagi;", lines);
            // Counted 2, recorded 1, at 50.
            Assert.Contains("BTI02RAP2;p03;1;SC-1;Młot;SC;W;8;2;1;100.00;;", lines);
            Assert.Contains("BTI02RAP2;p03;;;;;;;;Razem:;100.00;;", lines);
        }

        [Fact]
        public void Bti02rap2ValuesAnUncountedItemAtItsRecordedQuantity()
        {
            var ids = Stocktaking("SF");
            // With no counted quantity and 2 recorded, the print falls back to the recorded 2:
            // both quantity columns show 2 and the value is 2 × 50 = 100.00.
            EdenHost.Execute("UPDATE st_arkusz_poz SET ilosc_spisana = NULL, ilosc_stan = 2 WHERE id_st_arkusz = :a", "a", ids["arkusz-1"]);

            var lines = Print("edenbti02rap2", "MMS1TI02", "TI02", ids["arkusz-1"], "TBTI02RAP2");

            Assert.Contains("BTI02RAP2;p03;1;SF-1;Młot;SF;W;8;2;2;100.00;;", lines);
        }

        /// <summary>
        /// Both numbered sheets, with items numbered 1 to 36 each, selected in the sheets' grid and
        /// printed by item under the firm XXX (whose sheets the prints check for numbering).
        /// </summary>
        private static List<string> PrintBothSheets(string tag, string login, string item)
        {
            var ids = Stocktaking(tag);
            // At this point each sheet has its single item at position 1. The select copies that
            // item to positions 2 to 36 with both quantities 1, so each sheet ends with 36 items.
            EdenHost.Execute("INSERT INTO st_arkusz_poz (id_st_arkusz, id_st_stewi, lporz, nrinw, nazwa, spis, ilosc_stan, ilosc_spisana, cena) " +
                "SELECT p.id_st_arkusz, p.id_st_stewi, n, p.nrinw, p.nazwa, p.spis, 1, 1, 50 FROM st_arkusz_poz p, generate_series(2, 36) n " +
                "WHERE p.id_st_arkusz IN (:a1, :a2)", "a1", ids["arkusz-1"], "a2", ids["arkusz-2"]);
            EdenHost.LogInNewUser(login, "Ewa Środkowa", "S1#2026trwale", "Spółdzielnia Testowa", null, "XXX", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODS1", "MMS1TI02", "TI02");
            try
            {
                // Selecting each sheet moves the controller's position. That position is mapped to
                // a grid row index here, before the grid selection is cleared.
                var rows = new[] { ids["arkusz-1"], ids["arkusz-2"] }.Select(id =>
                {
                    EdenPanels.SelectRow(panel, "id", id);
                    return panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position);
                }).ToList();
                panel.Grid.Selections.Clear();
                // Both rows are selected together, so the report runs over a selection of two
                // sheets rather than only the current row.
                rows.ForEach(r => panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(r), true));
                EdenHost.Dialogs.Clear();
                // A second sheet numbered right gets no renumbering warning.
                var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, item, true));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                return lines;
            }
            finally
            {
                // A failure leaves no form open whose tab a later test would get again.
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Bti02rapCountsTheItemsAndPagesOfEachOfTwoSheetsFromItsOwnFirstItem()
        {
            var lines = PrintBothSheets("SG", "edenbti02xxx", "TBTI02RAP");

            // Each sheet of 36 items: a page of items 1 to 35, then one of item 36.
            Assert.Contains("BTI02RAP;p04;;Razem arkusz nr 5 od poz. 1 do poz. 36;;;;;;;", lines);
            Assert.Contains("BTI02RAP;p04;;Razem arkusz nr 6 od poz. 1 do poz. 36;;;;;;;", lines);
            Assert.Equal(2, lines.Count(l => l == "BTI02RAP;p04;;Razem strona nr 1 od poz. 1 do poz. 35;;;;;;;"));
            Assert.Equal(2, lines.Count(l => l == "BTI02RAP;p04;;Razem strona nr 2 od poz. 36 do poz. 36;;;;;;;"));
        }

        [Fact]
        public void Bti02rap2CountsTheItemsAndPagesOfEachOfTwoSheetsFromItsOwnFirstItem()
        {
            var lines = PrintBothSheets("SH", "edenbti02xxx2", "TBTI02RAP2");

            Assert.Contains("BTI02RAP2;p04;;Razem arkusz nr 5 od poz. 1 do poz. 36;;;;;;;", lines);
            Assert.Contains("BTI02RAP2;p04;;Razem arkusz nr 6 od poz. 1 do poz. 36;;;;;;;", lines);
            Assert.Equal(2, lines.Count(l => l == "BTI02RAP2;p04;;Razem strona nr 1 od poz. 1 do poz. 35;;;;;;;"));
            Assert.Equal(2, lines.Count(l => l == "BTI02RAP2;p04;;Razem strona nr 2 od poz. 36 do poz. 36;;;;;;;"));
        }

        [Fact]
        public void Bti02rapallPrintsEverySheetOfTheGroup()
        {
            var ids = Stocktaking("SD");

            // Only sheet 5 is selected, yet both sheets of its group are expected in the print.
            var lines = Print("edenbti02all", "MMS1TI02", "TI02", ids["arkusz-1"], "TBTI02RAPALL");

            Assert.Contains("BTI02RAPALL;p05;;;;ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR 5 NA DZIEŃ 31.03.2026;;;;;;", lines);
            Assert.Contains("BTI02RAPALL;p05;;;;ARKUSZ INWENTARYZACYJNY ŚRODKI TRWAŁE NR 6 NA DZIEŃ 31.03.2026;;;;;;", lines);
            Assert.Contains("BTI02RAPALL;p05;;;;DZIAŁ: SD Spisowy;;;;;;", lines);
            Assert.Contains("BTI02RAPALL;p03;1;SD-1;Młot;SD;W;8;;;", lines);
            Assert.Contains("BTI02RAPALL;p03;1;SD-2;Imadło;SD;W;8;;;", lines);
        }

        [Fact]
        public void Bti03rapsSumsTheGroupsRecordedCountedAndShortAssets()
        {
            // With differences on, the third tuple adds the difference sheet, whose key is
            // "arkusz-3".
            var ids = Stocktaking("SE", true);

            var lines = Print("edenbti03raps", "MMS1TI03", "TI03", ids["arkusz-3"], "TBTI03RAPS");

            Assert.Contains(lines, l => l.StartsWith("BTI03RAPS;STR;Podsumowanie różnic inwentaryzacyjnych ŚT;"));
            Assert.Contains(lines, l => l.StartsWith("BTI03RAPS;STR;DZIAŁ: SE Spisowy;"));
            // The difference sheet's shortage (recorded 1, counted 0, at 50), by department and in all.
            Assert.Contains("BTI03RAPS;p03;1;SE-3;Szlifierka;0;0;50.00;1;", lines);
            Assert.Contains("BTI03RAPS;p04;;OGÓŁEM;;0;0;50.00;1;", lines);
            // The summary: the department's three assets in the register, the shortage.
            Assert.Contains("BTI03RAPS;p06;;;Z ewidencji:;;;3;;", lines);
            Assert.Contains("BTI03RAPS;p06;;;Niedobory:;50;;1;;", lines);
            Assert.Contains("BTI03RAPS;p06;;;Nadwyżki:;0;;0;;", lines);
        }
    }
}
