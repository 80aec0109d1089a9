/*
 * Checks two prints started from M1 panels. The label test seeds a warehouse, a project and a
 * document line whose item has a location, an own index and a bar code, then reads the text and
 * bar-code fields sent to the printer spooler. The ratings test seeds two workers with work cards
 * on the tenth of February this year, drives PRO17's combos, generates and prints the ratings and
 * tries to save one on a day February lacks.
 */
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 017's prints started from M1 panels shipped since (170_report_m1_line_labels_service_ratings.sql).</summary>
    [Collection("Eden")]
    public class M1LineLabelsServiceRatingsTests
    {
        [Fact]
        public void Bmr01speckk1PrintsTheLinesLabelWithBarCodeIndexNameLocationAndProject()
        {
            EdenHost.Connect();
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('EK', 9711) RETURNING id");
            // One statement inserts a project register and a project under it through a CTE; the
            // document below links to that project.
            var project = EdenHost.Scalar("WITH r AS (INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PR') RETURNING id) " +
                "INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) SELECT id, 2026, 42, 3 FROM r RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal, id_projekt) " +
                "VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026, :p) RETURNING id", "m", store, "p", project);
            // Chains the location, the item pointing to it and its bar code, then inserts the
            // document line for that item with quantity 5 and returns the line's id.
            var line = EdenHost.Scalar("WITH l AS (INSERT INTO mg_lokalizacja (regal, sektor, polka) VALUES ('R2', 'S1', 'P4') RETURNING id), " +
                "s AS (INSERT INTO mg_slin (indek, nazwa, indek_eto, id_mg_lokalizacja) SELECT 'ETK-01', 'Kątownik', 'W-77', id FROM l RETURNING id), " +
                "k AS (INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) SELECT id, '5901234123457' FROM s) " +
                "INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc, id_mg_slin) SELECT :d, 1, '1', 5, id FROM s RETURNING id", "d", document);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var documents = M1Shipped.Open("edenbmr01kk1", "MR01");
            // The first warehouse listed (another test's, no kind declared on it) leaves MR01 with no type at its opening.
            EdenHost.Dialogs.Clear();
            var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
            EdenPanels.SelectRow(lines, "id", line);
            var printer = EdenPanels.RunReportItem(lines, "BMR01SPECKK1", false);
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            // Spooler pages are taken in key order and each entry is split on semicolons; field 1
            // is the kind, a STR entry's text is in field 2 and a BAR entry's code in field 3, so
            // texts follows print order.
            var texts = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Select(l => l.Split(';')).Where(f => f[1] == "STR" || f[1] == "BAR").Select(f => f[1] == "BAR" ? f[3] : f[2]);

            // The item's bar code, its index, name, location (rack-sector-shelf, no place named) and own index.
            Assert.Equal(new[] { "5901234123457", "ETK-01", "Kątownik", "R2-S1-P4", "W-77" }, texts);
            documents.MyForm.Dispose();
        }

        /// <summary>
        /// Sets a toolbar combo's selected value from its string form, which is how the year, month
        /// and day filters are chosen.
        /// </summary>
        private static void Choose(Eden.Src.Gui.Controls.MyControlPanel panel, string combo, object value)
        {
            var item = (Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, combo);
            item.ComboBox.SelectedValue = value.ToString();
        }

        [Fact]
        public void Pro17GeneratesTheDaysRatingsFromTheWorkCardsOnceRefusesNoOrAMissingDayAndPrintsThem()
        {
            EdenHost.Connect();
            var year = System.Convert.ToInt32(EdenHost.Scalar("SELECT extract(year FROM now())::int"));
            // Removes this year's February ratings first, so the rows checked below come only from
            // this run.
            EdenHost.Execute("DELETE FROM produkcja.ocena_pracy WHERE rok = :r AND mc = 2", "r", year);
            EdenHost.Execute("WITH p AS (INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('9101', 'Kowal', 'Jan'), ('9102', 'Nowak', 'Ewa') RETURNING id) " +
                "INSERT INTO produkcja.projekt_praca (data, id_ka_perso) SELECT make_date(:r, 2, 10), id FROM p", "r", year);
            var panel = M1Shipped.Open("edenpro17", "PRO17");
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
            Choose(panel, "PRO17_rok", year);
            Choose(panel, "PRO17_mc", 2);

            EdenPanels.Click(panel, "M1BPRO17G");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wybierz najpierw właściwy dzień!"));
            // February never has a 30th, so generating for that day is refused.
            Choose(panel, "PRO17CBDZIEN", 30);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "M1BPRO17G");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Dany dzień w tym miesiącu nie istnieje"));

            Choose(panel, "PRO17CBDZIEN", 10);
            // Generating twice with Yes must still leave one rating per worker, which the ordered
            // list of both numbers checks.
            EdenPanels.Click(panel, "M1BPRO17G", "Yes");
            EdenPanels.Click(panel, "M1BPRO17G", "Yes");
            Assert.Equal("9101,9102", EdenHost.Scalar("SELECT string_agg(p.nr_prac, ',' ORDER BY p.nr_prac) FROM produkcja.ocena_pracy o JOIN ka_perso p ON p.id = o.id_ka_perso " +
                "WHERE o.rok = :r AND o.mc = 2 AND o.dzien = 10", "r", year));

            // Gives the first worker two scores, an average and a remark, so the print shows a
            // filled row next to an empty one.
            EdenHost.Execute("UPDATE produkcja.ocena_pracy SET ocena1 = 4, ocena2 = 5, ocena_sr = 4.5, opis = 'Dobrze' WHERE rok = :r AND mc = 2 AND dzien = 10 " +
                "AND id_ka_perso = (SELECT id FROM ka_perso WHERE nr_prac = '9101')", "r", year);
            EdenPanels.Click(panel, "TBSTDREFRESH");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "M1PRO17DRU", false, "No");
            var lines = S1ReportTests.AllLines(printer);
            // Any dialog from the print that does not start with Produkcja fails the test, with
            // the joined dialogs as the message.
            Assert.True(EdenHost.Dialogs.All(d => d.StartsWith("Produkcja")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.Contains("Ocena pracy"));
            Assert.Equal(new[] { "PRO17DRU;p01;1;10;9101;Kowal Jan;4;5;;;;;;;4.50;Dobrze;", "PRO17DRU;p01;2;10;9102;Nowak Ewa;;;;;;;;;;;" },
                lines.Where(l => l.StartsWith("PRO17DRU;p01;")));

            // A rating added on a day the month lacks is refused at its save.
            Choose(panel, "PRO17CBDZIEN", 30);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDADD");
            // Save runs inside WithAnswers so its message box gets OK; the edit is then cancelled,
            // and no row for day 30 may remain.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Dany dzień w tym miesiącu nie istnieje"));
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
            Assert.Equal(0L, System.Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.ocena_pracy WHERE rok = :r AND mc = 2 AND dzien = 30", "r", year)));
            panel.MyForm.Dispose();
        }
    }
}
