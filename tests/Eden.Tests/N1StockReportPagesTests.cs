using System;
using System.Drawing;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>N1's stock reports as their items on NR01 draw them: the column heads and the rows under their layouts.</summary>
    [Collection("Eden")]
    public class N1StockReportPagesTests
    {
        /// <summary>
        /// The page the report window shows after the panel's item ran the report (RapGrid, MyPrinter.cmdRapGridRun), as a
        /// bitmap: the dialogs met on the way answered as given.
        /// </summary>
        internal static Bitmap Page(MyControlPanel panel, string item, string report, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item, answers);
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_" + report, true).Single();
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            return (Bitmap)typeof(MyPrinter).GetField("pageBmp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printer);
        }

        /// <summary>Whether the pixel is ink: dark, not the page or a light grey line.</summary>
        internal static bool Dark(Bitmap page, int x, int y) => page.GetPixel(x, y).GetBrightness() < 0.4f;

        /// <summary>
        /// The page's rules: the rows of pixels grey or darker across a third of the page or more (a thin line may fall on two
        /// rows, each lighter), each rule counted once (its top).
        /// </summary>
        internal static int[] Rules(Bitmap page)
        {
            var across = Enumerable.Range(0, page.Height).Select(y => Enumerable.Range(0, page.Width / 2).Count(x => page.GetPixel(x * 2, y).GetBrightness() < 0.7f) > page.Width / 6).ToList();
            return Enumerable.Range(1, page.Height - 1).Where(y => across[y] && !across[y - 1]).ToArray();
        }

        /// <summary>How much ink the page holds between the two heights (pixels): every other pixel of every other row counted.</summary>
        internal static int Ink(Bitmap page, int top, int bottom)
        {
            var ink = 0;
            for (var y = top; y < Math.Min(bottom, page.Height); y += 2)
                for (var x = 0; x < page.Width; x += 2)
                    if (Dark(page, x, y)) ink++;
            return ink;
        }

        /// <summary>
        /// A receipt of 5 drills (held 5, 3 available) and a lending of 2 of them (lent 2) to a worker at a place, as NR01 and its
        /// lines leave them. "Stan narzędziowni", "Stan wg użytkowników" and "Stan wg miejsc" each draw, under the letterhead
        /// and title, the table of their column heads and rows: its rules, the rows' texts between them.
        /// </summary>
        [Fact]
        public void TheStockReportsDrawTheirHeadsAndRowsInTheirTables()
        {
            EdenHost.Connect();
            var rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_cena, b_kody) VALUES ('S7', 'Narzędziownia S7', true, false)");
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var wiertlo = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar) VALUES ('S7-WIERT01', 'Wiertło 8', :j)", "j", jm);
            var pracownik = N1ReportTests.Id("WITH p AS (INSERT INTO ka_perso (nazwisko, imie, nr_pridep) VALUES ('Wiertacz', 'Jan', 'P-77') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_perso) SELECT 'P', id FROM p");
            var miejsce = N1ReportTests.Id("INSERT INTO na_miejsca (miejsce, nazwa) VALUES ('W7', 'Warsztat')");
            long Document(string opera, string typdo, int numer) => N1ReportTests.Id(
                "WITH t AS (INSERT INTO na_dowody (typdo, nazwa, opera) VALUES (:t, :t, :o) RETURNING id) " +
                "INSERT INTO na_velsavik (id_na_rejestry, id_na_dowody, numer, data, id_kontr_perso, id_na_miejsca) SELECT :r, t.id, :n, current_date, :k, :m FROM t",
                "r", rejestr, "t", typdo, "o", opera, "n", numer, "k", pracownik, "m", miejsce);
            var przyjecie = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, lporz, opera, id_na_slin, id_na_jmiar, nazwa, ilosc, cena) " +
                "VALUES (:d, 1, '1', :s, :j, 'Wiertło 8', 5, 12)", "d", Document("1", "PS7", 1), "s", wiertlo, "j", jm);
            EdenHost.Execute("INSERT INTO na_velsavik_pozycje (id_na_velsavik, lporz, opera, id_na_slin, id_na_jmiar, nazwa, ilosc, cena, id_na_velsavik_pozycje) " +
                "VALUES (:d, 1, '2', :s, :j, 'Wiertło 8', 2, 12, :p)", "d", Document("2", "WS7", 2), "s", wiertlo, "j", jm, "p", przyjecie);
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            try
            {
                foreach (var report in new[] { "NASTAN", "NASTANUZ", "NASTANMIE" })
                {
                    var page = Page(panel, "TBNR01" + report, report);
                    Assert.True(EdenHost.Dialogs.Count == 0, report + ": " + string.Join(" | ", EdenHost.Dialogs));
                    var rules = Rules(page);
                    Assert.True(rules.Length >= 4, report + " rules: " + string.Join(", ", rules));
                    Assert.True(Ink(page, rules[rules.Length - 2] + 3, rules[rules.Length - 1] - 2) > 20, report + ": the last row's texts");
                }
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
