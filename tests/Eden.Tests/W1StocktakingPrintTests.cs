/*
 * Each test seeds stocktaking rows with SQL inserts and opens a W1 panel. It then selects a row or
 * sets a toolbar field, and either runs a print item or clicks a toolbar button. Print tests check
 * the lines on the spooled page. Refusal tests check the recorded dialogs and the database. Id
 * supplies the keys that link the seeded rows, and Page turns a report run into the page lines the
 * assertions compare.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The W1 stocktaking's prints and rules started from the sheets, groups and differences panels
    /// (126_w1_panels_reports.sql): the count sheet, the group's protocol, the collector import's and
    /// the differences' refusals, and the posts' equipment.
    /// </summary>
    [Collection("Eden")]
    public class W1StocktakingPrintTests
    {
        /// <summary>
        /// Appends " RETURNING id", so sql must be a single INSERT without its own RETURNING
        /// clause. The parameters are name-value pairs handed straight to EdenHost.Scalar, and the
        /// returned key is converted to long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        private static string[] Page(Eden.Src.Gui.Controls.MyControlPanel panel, string item, params string[] keys)
        {
            var printer = EdenPanels.RunReportItem(panel, item, false);
            panel.MyForm.Dispose();
            // Any dialog raised while the report runs fails the test, with all the dialogs joined
            // by " | " as the message.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the spooler entry at index 1 is read.
            var page = printer.myImage.Spooler[1];
            // Page lines are semicolon-separated: the report name, then a band key, then fields.
            // For "WPASNDRU;p03;1;..." the split yields "p03", and the line is kept only if that
            // key was requested. A line without a semicolon would throw here.
            return page.Where(l => keys.Contains(l.Split(';')[1])).ToArray();
        }

        [Fact]
        public void WpasndruPrintsTheSheetsLines()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('RS', 'Rejestr spisu')");
            var szt = Id("INSERT INTO wp_jmiar (jmiar) VALUES ('szt')");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES ('JK', 'Jan Kowalski')");
            var lampa = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, cena_brutto) VALUES (:r, 'L/1', 'Lampa', :j, 50)", "r", rej, "j", szt);
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry, id_wp_osoby) VALUES ('GS', 2026, '2026-11-30', :r, :o)", "r", rej, "o", osoba);
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer, id_wp_rejestry) VALUES (:g, 4, :r)", "g", grupa, "r", rej);
            EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, id_wp_ewidencja, nazwa, ilosc_spisana) VALUES (:a, 1, :e, 'Lampa', 3)", "a", sheet, "e", lampa);
            var panel = W1ReportTests.Open("edenwpasn", "MMW1WI02", "WI02");
            EdenPanels.SelectRow(panel, "id", sheet);

            // The sheet's number, date, register and person, and its line as counted.
            var page = Page(panel, "TBWI02DRU", "STR", "p03");
            // Cuts each line just after the field before ";Verdana", so only the text is compared.
            // If ";Verdana" is missing, IndexOf gives -1 and the cut leaves an empty string.
            Assert.Contains("WPASNDRU;STR;Arkusz spisu z natury - wyposażenie nr 4;", page.Select(l => l.Substring(0, l.IndexOf(";Verdana") + 1)));
            Assert.Contains("WPASNDRU;STR;Osoba odpowiedzialna: JK - Jan Kowalski;", page.Select(l => l.Substring(0, l.IndexOf(";Verdana") + 1)));
            // Exactly one p03 line must exist for the one inserted item: ordinal 1, inventory
            // number, name, unit, and counted quantity 3.
            Assert.Single(page, l => l.StartsWith("WPASNDRU;p03;1;L/1;Lampa;szt;3;"));
        }

        [Fact]
        public void Wi01druPrintsTheGroupsProtocol()
        {
            W1ReportTests.LogIn();
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, przewodniczacy, czlonek1, rodzaj, sposob) VALUES ('GP', 2026, '2026-11-30', 'Adam Przewodni', 'Ewa Członek', 'okresowa', 'spis z natury')");
            var panel = W1ReportTests.Open("edenwi01dru", "MMW1WI01", "WI01");
            EdenPanels.SelectRow(panel, "id", grupa);

            // A blank sheet of 35 lines under the group's kind and manner of stocktaking.
            var page = Page(panel, "TBWI01DRU", "p03", "STR");
            // The blank sheet is counted as 35 p03 lines whose leading fields are all empty.
            Assert.Equal(35, page.Count(l => l.StartsWith("WI01DRU;p03;;;;")));
            Assert.Contains(page, l => l.StartsWith("WI01DRU;STR;okresowa;"));
            Assert.Contains(page, l => l.StartsWith("WI01DRU;STR;spis z natury;"));
        }

        [Fact]
        public void PrzydzialPrintsTheEquipmentDueToEachPost()
        {
            W1ReportTests.LogIn();
            var post = Id("INSERT INTO ka_stanowiska (kod, nazwa) VALUES ('ST9', 'Magazynier')");
            var buty = Id("INSERT INTO wp_sliw (nr_inw, nazwa) VALUES ('BH/1', 'Buty robocze')");
            var kurtka = Id("INSERT INTO wp_sliw (nr_inw, nazwa) VALUES ('KU/1', 'Kurtka')");
            // The rows are inserted with lporz 2 before lporz 1, so the later assertion checks
            // that the print orders items by lporz, not by insertion.
            EdenHost.Execute("INSERT INTO wp_przydzial (id_ka_stanowiska, lporz, id_wp_sliw, okres_uzytk) VALUES (:p, 2, :k, 24), (:p, 1, :b, 12)", "p", post, "k", kurtka, "b", buty);
            var panel = W1ReportTests.Open("edenprzydz", "MMW1WPPRZYDZIAL", "WPPRZYDZIAL");

            // The post, then its items in their order with their service life.
            var rows = Page(panel, "TBWPPRZYDZIALDRU", "p01", "p02").ToList();
            // Finds the post's header row by its code and name, since rows of other posts may come
            // first.
            var at = rows.FindIndex(l => l.EndsWith(";ST9;Magazynier;;"));
            Assert.True(at >= 0, string.Join("\n", rows));
            // The two rows right after the header must be the post's items in lporz order, with
            // service lives 12 and 24.
            Assert.Equal(new[] { "PRZYDZIAL;p02;;1;Buty robocze;12;", "PRZYDZIAL;p02;;2;Kurtka;24;" }, rows.Skip(at + 1).Take(2));
        }

        [Fact]
        public void Bwi02wRefusesTheCollectorImportForAnArchivedYear()
        {
            EdenHost.Connect();
            var panel = W1ReportTests.Open("edenbwi02w", "MMW1WI02", "WI02");
            // Sets the text of the toolbar item named WI02_rok to 2025 inside WithAnswers. Single
            // fails if no item or several items carry that name.
            EdenPanels.WithAnswers(() => panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(i => i.Name == "WI02_rok").Text = "2025");
            // Dialogs raised while the year was being set are cleared, so only the click's dialogs
            // are counted.
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBWI02KOLEKTOR", "OK");
            panel.MyForm.Dispose();

            // 2025 is before the module's calendar (2026/06): told so, no question about the file asked.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Rok archiwalny - Dopisanie z kolektora niemożliwe !"), string.Join(" | ", EdenHost.Dialogs));
        }

        [Fact]
        public void Wi03specRefusesToDeleteADifferenceOfAClosedStocktaking()
        {
            EdenHost.Connect();
            // The group is inserted with zakonczona true, the closed state the delete must refuse.
            var closed = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, zakonczona) VALUES ('G-ZD', 2026, '2026-06-30', true)");
            var diff = Id("INSERT INTO wp_roznice_inw (id_wp_grupy_inw) VALUES (:g)", "g", closed);
            // A difference line counted as 1 against a record of 2.
            var line = Id("INSERT INTO wp_roznice_inw_poz (id_wp_roznice_inw, nazwa, i_spisana, i_kartotek) VALUES (:r, 'Kosz', 1, 2)", "r", diff);
            var master = W1ReportTests.Open("edenwi03spec", "MMW1WI03", "WI03");
            // Opens the lines panel belonging to the difference diff under the master panel.
            var lines = M1Shipped.Spec(master, diff, "TBWI03POZ", "WI03SPEC");
            EdenPanels.SelectRow(lines, "id", line);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(lines, "TBSTDDELETE", "OK");
            master.MyForm.Dispose();

            // The line's delete rule: the closed stocktaking is told, no question to delete is asked, the line stays.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona"), string.Join(" | ", EdenHost.Dialogs));
            // The row still exists after the refused delete.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wp_roznice_inw_poz WHERE id = :id", "id", line)));
        }

        [Fact]
        public void Bwi02rap4ListsTheMarkedSheetsWithTheirLineCounts()
        {
            EdenHost.Connect();
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, opis_numeru_ark) VALUES ('GR4', 2026, '2026-10-31', '/A')");
            var sheet = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 12)", "g", grupa);
            EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, nazwa) VALUES (:a, 1, 'x'), (:a, 2, 'y')", "a", sheet);
            var panel = W1ReportTests.Open("edenrap4", "MMW1WI02", "WI02");
            EdenPanels.SelectRow(panel, "id", sheet);

            // The marked (here the current) sheet: its number with the group's suffix, the date, its line count.
            Assert.Equal(new[] { "BWI02RAP4;p02;1;12/A;31.10.2026;2;;", "BWI02RAP4;p03;;;Suma;2;;" }, Page(panel, "TBWI02RAP4", "p02", "p03"));
        }
    }
}
