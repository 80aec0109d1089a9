/*
 * Tests of the tool store's stocktaking on the NI panels, each following one path: Group seeds a
 * stocktake group in register T5, Open logs in, opens the panel's module tab on that row and
 * clears the dialogs, then a tool strip item is clicked with its dialogs answered in order.
 * Results are read back from EdenHost.Dialogs, which collects every dialog's text, from the
 * database through EdenHost.Scalar, or from the printer's spooled lines. Each test disposes its
 * form at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The tool store's stocktaking (parts 009 and 018): groups, sheets and their lines on the shipped NI panels.</summary>
    [Collection("Eden")]
    public class N1StocktakingTests
    {
        /// <summary>A stocktake group of register T5 (bar codes off) with its differences posted or not.</summary>
        private static long Group(string grupa, bool dopisano)
        {
            EdenHost.Connect();
            // Period rows for modules F1, M1 and N1 (calendar and working year 2026, month 3) are
            // added only where the module has none, so a rerun or a second call leaves the
            // existing rows alone.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) SELECT m, 2026, 3, 2026, 3 FROM unnest(ARRAY['F1', 'M1', 'N1']) m WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = m)");
            var rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_kody) VALUES ('T5', 'Narzędziownia T5', false)");
            // The group's stocktake date d_inw of 2026-12-10 is what the second sheet print shows
            // as "NA DZIEŃ 10.12.2026 r.", and the chairman and the person in charge come back as
            // the committee on the first print.
            return N1ReportTests.Id("INSERT INTO na_grupy_inw (id_na_rejestry, rok, grupa, d_inw, roznice_dopisano, przewodniczacy, os_materialna) VALUES (:r, 2026, :g, '2026-12-10', :d, 'Adam Nowak', 'Jan Kowalski')",
                "r", rejestr, "g", grupa, "d", dopisano);
        }

        /// <summary>Asserts that a dialog said the text.</summary>
        private static void Said(string text) => Assert.True(EdenHost.Dialogs.Exists(d => d.Contains(text)), string.Join(" | ", EdenHost.Dialogs));

        private static MyControlPanel Open(string name, long id)
        {
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1" + name, name);
            EdenPanels.SelectRow(panel, "id", id);
            // Runs after SelectRow, so it works on the row just selected.
            panel.MyForm.RegexSaveAllIdFields(panel);
            // Clearing here leaves only the dialogs raised by the action under test for the
            // asserts to read, not those from opening the tab.
            EdenHost.Dialogs.Clear();
            return panel;
        }

        /// <summary>The stocktake year typed on the groups' tool strip.</summary>
        private static void Year(MyControlPanel panel, string rok) => panel.ToolStrips.SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "NI01_rok").Text = rok;

        [Fact]
        public void Ni01RefusesToDeleteAGroupWithPostedDifferencesOrOfAnArchivedYear()
        {
            var id = Group("P1", true);
            var panel = Open("NI01", id);
            Year(panel, "2026");

            // The answers go to the dialogs in the order they appear; any that are not needed are
            // left unused.
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "OK", "Yes");

            Said("Różnice inwentaryzacyjne na tej grupie są już dopisane");
            // The year typed equals the group's year (2026), so the refusal must come from the
            // posted differences and not from the archive check.
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Rok archiwalny"));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_grupy_inw WHERE id = :id", "id", id)));

            // Cleared again so that Said sees only the dialog from the second delete.
            EdenHost.Dialogs.Clear();
            // A year other than the group's own, so this delete meets the archived year refusal
            // instead.
            Year(panel, "2025");
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "OK", "Yes");

            Said("Rok archiwalny - kasowanie niemożliwe!!");
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_grupy_inw WHERE id = :id", "id", id)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void NarzgenasnRefusesAGroupWhoseDifferencesArePosted()
        {
            var id = Group("P2", true);
            var panel = Open("NI01", id);
            Year(panel, "2026");

            // Only one answer is given: the refusal's OK. The check below proves it refuses before
            // the "Czy wygenerować" question is ever asked.
            EdenPanels.Click(panel, "TBNI01NARZGENASN", "OK");

            Said("Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy P2");
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy wygenerować"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void NarzgenasnListsTheToolsTheGroupHoldsAndArkzcenamiPricesTheirCountsAgainstTheBooks()
        {
            var g = Group("P5", false);
            var tool = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, kod_kreskowy) VALUES ('W-1', 'Wiertarka', '590555')");
            var gone = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, kod_kreskowy) VALUES ('W-2', 'Szlifierka', '590556')");
            var doc = N1ReportTests.Id("INSERT INTO na_velsavik (id_na_rejestry) SELECT id_na_rejestry FROM na_grupy_inw WHERE id = :g", "g", g);
            // W-1 has 3 received, 2 in the store (stan_m) and 1 lent (stan_o); W-2 has 1 received
            // with 0 in both.
            EdenHost.Execute("INSERT INTO na_velsavik_pozycje (id_na_velsavik, id_na_slin, opera, ilosc, cena, stan_m, stan_o) VALUES " +
                "(:d, :t, '1', 3, 250, 2, 1), (:d, :x, '1', 1, 90, 0, 0)", "d", doc, "t", tool, "x", gone);
            var panel = Open("NI01", g);
            Year(panel, "2026");

            // Sheets without prices: a line per tool the group's register holds or has lent.
            EdenPanels.Click(panel, "TBNI01NARZGENASN", "Yes", "OK");

            Said("Generowanie zakończone");
            var arkusz = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM na_arkusze_inw WHERE id_na_grupy_inw = :g", "g", g));
            // Only W-1 gets a line (lporz 1, code 590555): W-2, with nothing in the store or lent,
            // is left off the sheet.
            Assert.Equal("1 590555", EdenHost.Scalar("SELECT string_agg(lporz || ' ' || kod_kreskowy, ',') FROM na_arkusze_inw_poz WHERE id_na_arkusze_inw = :a", "a", arkusz));
            // Stands in for the count: 2 found in the store and 0 in use, which the priced sheets
            // then set beside the books.
            EdenHost.Execute("UPDATE na_arkusze_inw_poz SET i_spisana_n = 2, i_spisana_u = 0 WHERE id_na_arkusze_inw = :a", "a", arkusz);
            panel.MyForm.Dispose();

            // Priced sheets from the counted ones: the receipt's price, the counts beside the books (store, lent).
            var sheets = Open("NI02", arkusz);
            EdenPanels.Click(sheets, "TBNI02ARKZCENAMI", "Yes", "OK");

            Said("Generowanie zakończone");
            // Field by field: code 590555, price 250 from the receipt line, counted in store 2
            // against 2 on the books, counted in use 0 against 1 lent.
            Assert.Equal("590555 250 2 2 0 1", EdenHost.Scalar("SELECT string_agg(p.kod_kreskowy || ' ' || p.cena || ' ' || p.i_spisana_n || ' ' || " +
                "p.i_narzedziowni || ' ' || p.i_spisana_u || ' ' || p.i_uzytkowaniu, ',') FROM na_asn_zc_poz p JOIN na_asn_zc a ON a.id = p.id_na_asn_zc WHERE a.id_na_grupy_inw = :g", "g", g));
            sheets.MyForm.Dispose();
        }

        [Fact]
        public void ArkzcenamiRefusesWhileTheGroupHasDifferences()
        {
            var g = Group("P3", false);
            var arkusz = N1ReportTests.Id("INSERT INTO na_arkusze_inw (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);
            var roznice = N1ReportTests.Id("INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (:g)", "g", g);
            // A line on the differences is what makes the group count as having differences for
            // the refusal below.
            EdenHost.Execute("INSERT INTO na_roznice_inw_poz (id_na_roznice_inw, lporz) VALUES (:r, 1)", "r", roznice);
            var panel = Open("NI02", arkusz);

            EdenPanels.Click(panel, "TBNI02ARKZCENAMI", "Yes", "OK");

            // The question comes first and takes the "Yes"; only then is the refusal raised, which
            // takes the "OK".
            Said("Czy wygenerować arkusze spisowe z cenami dla grupy P3");
            Said("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne na grupie P3");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ni03specHidesTheBarCodeAndRefusesToDeleteALineOfAPostedGroup()
        {
            var g = Group("P4", true);
            var zc = N1ReportTests.Id("INSERT INTO na_asn_zc (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);
            var poz = N1ReportTests.Id("INSERT INTO na_asn_zc_poz (id_na_asn_zc, lporz, kod_kreskowy, cena, i_spisana_n) VALUES (:zc, 1, '590444', 4, 2)", "zc", zc);
            var master = Open("NI03", zc);

            EdenPanels.Click(master, "TBNI03NI03SPEC");
            var lines = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NI03SPEC");
            EdenPanels.SelectRow(lines, "id", poz);
            // The dialogs go into the failure message, so a failed hide shows any error raised
            // while the lines opened.
            Assert.True(lines.Grid.Model.HideCols["kod_kreskowy"], string.Join(" | ", EdenHost.Dialogs));
            EdenHost.Dialogs.Clear();
            // "OK" and "Yes" answer the refusal and any confirmation shown; the refusal must still
            // stop the delete.
            EdenPanels.Click(lines, "TBSTDDELETE", "OK", "Yes");

            Said("Różnice inwentaryzacyjne na tej grupie są już dopisane");
            // A refused delete must not bring the hidden bar code column back.
            Assert.True(lines.Grid.Model.HideCols["kod_kreskowy"]);
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_asn_zc_poz WHERE id = :id", "id", poz)));
            master.MyForm.Dispose();
        }

        [Fact]
        public void Ni03dru01PrintsThePricedSheetWithItsCommitteeValuesAndTotal()
        {
            var g = Group("P5", false);
            // d_spisu_od and czlonek1 reappear on the committee line, as "09.12.2026 r." and "Ewa
            // Lis".
            EdenHost.Execute("UPDATE na_grupy_inw SET d_spisu_od = '2026-12-09', d_spisu_do = '2026-12-10', czlonek1 = 'Ewa Lis' WHERE id = :g", "g", g);
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var klucz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar) VALUES ('T5-KLUCZ', 'Klucz 13', :j)", "j", jm);
            var zc = N1ReportTests.Id("INSERT INTO na_asn_zc (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);
            // Price 12.5 with 4 counted in the store and 1 counted in use.
            EdenHost.Execute("INSERT INTO na_asn_zc_poz (id_na_asn_zc, id_na_slin, lporz, kod_kreskowy, cena, i_spisana_n, i_spisana_u) VALUES (:zc, :s, 1, '590555', 12.5, 4, 1)", "zc", zc, "s", klucz);

            var printer = EdenPanels.RunReportItem(Open("NI03", zc), "TBNI03NI03DRU01", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each spooled line is the report name, a section tag (STR, p01, s01, p02) and fields,
            // joined by semicolons.
            var page = printer.myImage.Spooler[1];
            Assert.True(page.Exists(l => l.StartsWith("NI03DRU01;STR;REJESTR: T5 - Narzędziownia T5;")), string.Join("\n", page));
            // The value 50.0 is 12.5 × 4: only the store count is priced, and the 1 counted in use
            // adds nothing.
            Assert.True(page.Contains("NI03DRU01;p01;1;T5-KLUCZ;590555;Klucz 13;szt;12.5;4;50.0;"), string.Join("\n", page));
            Assert.Contains("NI03DRU01;s01;;Przewodniczący:;Adam Nowak;;Jan Kowalski;", page);
            Assert.Contains("NI03DRU01;s01;;Członkowie:;Ewa Lis;Spis rozpoczęto dnia;09.12.2026 r.;", page);
            // The RAZEM row sums the single line: quantity 4, value 50.0.
            Assert.Contains("NI03DRU01;p02;;;;RAZEM;;;4;50.0;", page);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Ni03dru02PrintsTheStocktakeDateAndTheCountsStartAndEnd()
        {
            var g = Group("P7", false);
            EdenHost.Execute("UPDATE na_grupy_inw SET d_spisu_od = '2026-12-08', d_spisu_do = '2026-12-09' WHERE id = :g", "g", g);
            var zc = N1ReportTests.Id("INSERT INTO na_asn_zc (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);

            var printer = EdenPanels.RunReportItem(Open("NI03", zc), "TBNI03NI03DRU02", true);

            var page = string.Join("\n", printer.myImage.Spooler[1]);
            // The "on the day" date comes from the group's d_inw set in Group, not from the
            // counting dates set above.
            Assert.Contains("NA DZIEŃ 10.12.2026 r.", page);
            // The counting start and end are printed from d_spisu_od and d_spisu_do in dd.MM.yyyy
            // form with " r." after them.
            Assert.Contains("Spis rozpoczęto dnia;08.12.2026 r.", page);
            Assert.Contains("Spis zakończono dnia;09.12.2026 r.", page);
            printer.MyForm.Dispose();
        }
        [Fact]
        public void Ni02specRefusesToAddALineToASheetOfAPostedGroup()
        {
            var g = Group("P6", true);
            var arkusz = N1ReportTests.Id("INSERT INTO na_arkusze_inw (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);
            var master = Open("NI02", arkusz);

            EdenPanels.Click(master, "TBNI02NI02SPEC");
            var lines = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NI02SPEC");
            EdenHost.Dialogs.Clear();
            // Only the refusal's "OK" is given; the add must end without leaving the lines in edit
            // mode.
            EdenPanels.Click(lines, "TBSTDADD", "OK");

            Said("Różnice inwentaryzacyjne na tej grupie są już dopisane");
            Assert.False(lines.ControlPanelController.IsEdit);
            master.MyForm.Dispose();
        }

        [Fact]
        public void Ni04specHidesTheBarCodeOfARegisterWithoutThem()
        {
            // Register T5 is created with b_kody false, the register without bar codes that this
            // test's lines hide the code column for.
            var g = Group("P7", false);
            var roznice = N1ReportTests.Id("INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (:g)", "g", g);
            var master = Open("NI04", roznice);

            EdenPanels.Click(master, "TBNI04NI04SPEC");
            var lines = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NI04SPEC");

            // Opening the lines must raise no dialog at all, not merely hide the column.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(lines.Grid.Model.HideCols["kod_kreskowy"]);
            master.MyForm.Dispose();
        }
    }
}
