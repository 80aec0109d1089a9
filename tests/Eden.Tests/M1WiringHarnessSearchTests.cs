/*
 * Checks that the search field on three production panels lists the rows whose text holds a search
 * word, plus the rows that share a set number with a matching row. The test seeds client, project
 * and drawing rows carrying a unique tag. It then opens the first panel and its two sibling tabs
 * and calls Find on each. Find types the tag into the panel's find box and runs the panel's
 * routine 3 for the find column. It then reads one column of every listed row into a sorted,
 * comma-joined string for comparison.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The wiring harnesses' panels PRO11A, PRO11B, PRO11F (Produkcja menu) searched from their tool strips (177_m1_invoice_imprints_harness_searches_release_lines.sql).</summary>
    [Collection("Eden")]
    public class M1WiringHarnessSearchTests
    {
        /// <summary>
        /// Appending RETURNING id makes the scalar result the new row's id, which is converted to
        /// long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Types the text into the panel's tool-strip field PANEL_find and presses Enter (the column routine 3 runs); returns the rows' column read, sorted.</summary>
        private static string Find(MyControlPanel panel, string text, string read)
        {
            // Single throws unless exactly one text box named after the panel plus "_find" sits on
            // the panel's tool strips.
            var box = panel.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == panel.Name + "_find");
            box.Text = text;
            // The routine runs inside WithAnswers, so any dialog it raises is answered instead of
            // blocking the test.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "find"); return true; });
            Application.DoEvents();
            var controller = panel.ControlPanelController;
            var rows = new List<string>();
            for (var i = 0; i < controller.Count; i++)
                rows.Add(Convert.ToString(controller.GetCellValue(i, read), CultureInfo.InvariantCulture));
            // Ordinal sorting makes the result independent of grid order; for example "SET-WQ…"
            // sorts before "WQ…-K1", which sorts before "X-1".
            rows.Sort(StringComparer.Ordinal);
            return string.Join(",", rows);
        }

        [Fact]
        public void Pro11FindsListTheMatchingRowsWithTheRestOfTheirSets()
        {
            EdenHost.Connect();
            // A fresh six-character tag per run keeps rows left by earlier runs from matching the
            // search.
            var tag = "WQ" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // The highest existing set number plus 1000 gives a value no client row uses yet, so
            // only the two rows inserted with it share it.
            var set = Convert.ToInt32(EdenHost.Scalar("SELECT coalesce(max(komplet), 0) + 1000 FROM produkcja.wiazki_klient"));
            Id("INSERT INTO produkcja.wiazki_klient (nr_klient, nr_producent, komplet) VALUES (:n, 'P1', :k)", "n", tag + "-K1", "k", set);
            // This row matches only through nr_inne, so it is listed as X-1 although its client
            // number lacks the tag.
            Id("INSERT INTO produkcja.wiazki_klient (nr_klient, nr_inne, komplet) VALUES ('X-1', :n, NULL)", "n", tag + "-INNE");
            Id("INSERT INTO produkcja.wiazki_klient (nr_klient, komplet) VALUES (:n, :k)", "n", "SET-" + tag, "k", set);
            // Z-9 has no tag and no set, so it must stay out of the client list.
            Id("INSERT INTO produkcja.wiazki_klient (nr_klient) VALUES ('Z-9')");
            var projectSet = Convert.ToInt32(EdenHost.Scalar("SELECT coalesce(max(komplet), 0) + 1000 FROM produkcja.wiazki_projekt"));
            Id("INSERT INTO produkcja.wiazki_projekt (nr_projekt, opis, komplet) VALUES ('PR-1', :o, :k)", "o", "opis " + tag, "k", projectSet);
            // PR-2 holds no tagged text; it is expected only because it shares projectSet with
            // PR-1, whose description holds the tag, while PR-3 stays out.
            Id("INSERT INTO produkcja.wiazki_projekt (nr_projekt, komplet) VALUES ('PR-2', :k)", "k", projectSet);
            Id("INSERT INTO produkcja.wiazki_projekt (nr_projekt, nr_klient) VALUES ('PR-3', 'Z-9')");
            Id("INSERT INTO produkcja.wiazki_rysunki (nr_klient, nazwa_pliku) VALUES ('R-1', :f)", "f", tag + ".dxf");
            Id("INSERT INTO produkcja.wiazki_rysunki (nr_klient, nazwa_projektu) VALUES (:n, 'Projekt')", "n", tag + "-R2");
            Id("INSERT INTO produkcja.wiazki_rysunki (nr_klient, nazwa_pliku) VALUES ('R-3', 'inny.dxf')");

            var clients = M1Shipped.Open("edenpro11a", "PRO11A");
            Assert.Equal("SET-" + tag + "," + tag + "-K1,X-1", Find(clients, tag, "nr_klient"));
            var projects = M1Shipped.Tab("PRO11B");
            Assert.Equal("PR-1,PR-2", Find(projects, tag, "nr_projekt"));
            var drawings = M1Shipped.Tab("PRO11F");
            // R-1 matches by its file name and the second drawing by its client number; R-3
            // matches neither.
            Assert.Equal("R-1," + tag + "-R2", Find(drawings, tag, "nr_klient"));
            clients.MyForm.Dispose();
        }
    }
}
