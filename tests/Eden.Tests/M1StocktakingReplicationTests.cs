/*
 * Drives the stocktaking jobs and the warehouse export through Eden's shipped panels and menu,
 * then checks the dialog texts and the rows or files they leave. PricedSheet seeds a group, one
 * sheet and its lines with plain SQL. SheetsPanel, through ThisYear, opens MI03 and sets the year
 * and working month the jobs read, so that has to happen before M1Shipped.Run. Run is given
 * scripted dialog answers, which are used in order. Each test disposes its form so the next test
 * in the Eden collection starts without it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's stocktaking differences and stock replication export, run inside Eden as its panels and menus run them.</summary>
    [Collection("Eden")]
    public class M1StocktakingReplicationTests
    {
        /// <summary>
        /// Appends " RETURNING id", so sql must be one statement on a table with an id column.
        /// nameValuePairs alternate parameter name and value, e.g. "g", grupa.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Types the year into the panel's toolbar field PANEL_rok, as the stocktake jobs read it, and sets the form's working month to this month.</summary>
        private static MyControlPanel ThisYear(MyControlPanel panel)
        {
            // Single throws unless exactly one strip item is named panel.Name + "_rok", e.g.
            // "MI03_rok" on MI03. The year goes in as text, just as a user would type it.
            panel.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == panel.Name + "_rok").Text = DateTime.Now.Year.ToString();
            // The month is saved as a short under ":mc" in the form's view values, beside the year
            // typed above.
            panel.MyForm.SaveView(":mc", (short)DateTime.Now.Month);
            return panel;
        }

        /// <summary>A stocktake group of this year and its priced sheet with lines (item, counted, on the cards, price).</summary>
        private static long PricedSheet(string grupa, params object[][] lines)
        {
            // Opens the connection first, because this helper can be a test's first use of the
            // database.
            EdenHost.Connect();
            // The group's rok is this year, matching what ThisYear types into the panel.
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES (:g, :y, false)", "g", grupa, "y", DateTime.Now.Year);
            var sheet = Id("INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            foreach (var line in lines)
            {
                // Each line makes its own item, with indek and nazwa both line[0]. The line layout
                // is item code, counted, on the cards, price.
                var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, :i)", "i", line[0]);
                // Array.IndexOf compares array references, so the lines are numbered 1, 2, 3 in
                // the order given. Passing the same array instance twice would give both copies
                // the first number.
                EdenHost.Execute("INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena) VALUES (:a, :s, :l, :c, :k, :p)",
                    "a", sheet, "s", item, "l", Array.IndexOf(lines, line) + 1, "c", line[1], "k", line[2], "p", line[3]);
            }
            // Returns the sheet, not the group; tests that need the group read it back through
            // mg_asn_zc.
            return sheet;
        }

        /// <summary>The shipped priced sheets' panel MI03 with this year in its toolbar, the form's working month this month.</summary>
        private static MyControlPanel SheetsPanel(string login) => ThisYear(M1Shipped.Open(login, "MI03"));

        /// <summary>
        /// Lists the differences of the sheet's whole group, joined through the group id, as
        /// "indek:difference@price" ordered by lporz. ::float8 drops trailing zeros, so a price of
        /// 10.00 reads 10. With no difference lines, string_agg gives null.
        /// </summary>
        private static string Differences(long sheet) => (string)EdenHost.Scalar("SELECT string_agg(s.indek || ':' || p.i_roznic::float8 || '@' || p.cena::float8, ' ' ORDER BY p.lporz) " +
            "FROM mg_rinw_poz p JOIN mg_roznice_inw r ON r.id = p.id_mg_roznice_inw JOIN mg_slin s ON s.id = p.id_mg_slin JOIN mg_asn_zc a ON a.id_mg_grupy_inw = r.id_mg_grupy_inw WHERE a.id = :a", "a", sheet);

        [Fact]
        public void RozniceinwWritesTheGroupsDifferencesFromItsPricedSheet()
        {
            // Counted minus on the cards: W3-1 5−5=0, W3-2 3−5=−2 at price 10, W3-3 4−0=4 at price
            // 1.25.
            var sheet = PricedSheet("W3A", new object[] { "W3-1", 5m, 5m, 2.5m }, new object[] { "W3-2", 3m, 5m, 10m }, new object[] { "W3-3", 4m, 0m, 1.25m });
            var panel = SheetsPanel("edenmi03");

            // "Yes" answers the confirmation and "OK" answers the closing box. The returned string
            // holds every dialog text shown.
            var dialogs = M1Shipped.Run(panel, sheet, "M1ROZNICEINW", "Yes", "OK");

            // The joined dialogs serve as the failure message, so a wrong box shows what actually
            // appeared.
            Assert.True(dialogs.Contains("Czy obliczyć różnice inwentaryzacyjne dla grupy W3A") && dialogs.Contains("Obliczenie różnic dla grupy W3A zakończone"), dialogs);
            // A shortage of 2 and a surplus of 4; the line counted as on the cards gives none.
            Assert.Equal("W3-2:-2@10 W3-3:4@1.25", Differences(sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozniceinwMakesNoDifferencesWhileALineOfTheGroupHasNoPrice()
        {
            // W3-5 has price 0 and no difference (7 against 7), yet W3-4 still gets no difference
            // (1 against 2) while W3-5 is in the group.
            var sheet = PricedSheet("W3B", new object[] { "W3-4", 1m, 2m, 3m }, new object[] { "W3-5", 7m, 7m, 0m });
            var panel = SheetsPanel("edenmi03b");

            var dialogs = M1Shipped.Run(panel, sheet, "M1ROZNICEINW", "Yes", "OK");

            Assert.True(dialogs.Contains("Występują pozycje z zerowymi cenami"), dialogs);
            // Scalar gives null when the query finds no row, so this asserts the group got no
            // differences header at all.
            Assert.Null(EdenHost.Scalar("SELECT id FROM mg_roznice_inw WHERE id_mg_grupy_inw = (SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a)", "a", sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozniceinwDropsTheGroupsEarlierDifferencesWhenTheCountNowMatchesTheCards()
        {
            // Counted equals the cards (6 and 6), so a fresh run has no difference to write.
            var sheet = PricedSheet("W3E", new object[] { "W3-9", 6m, 6m, 2m });
            // The CTE inserts a differences header for the sheet's group and feeds its id to one
            // line of −1, standing for an earlier run.
            EdenHost.Execute("WITH r AS (INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a RETURNING id) " +
                "INSERT INTO mg_rinw_poz (id_mg_roznice_inw, lporz, i_roznic) SELECT id, 1, -1 FROM r", "a", sheet);
            var panel = SheetsPanel("edenmi03e");

            // With earlier differences on the group, this run is given one more "Yes" before "OK"
            // than the first test.
            var dialogs = M1Shipped.Run(panel, sheet, "M1ROZNICEINW", "Yes", "Yes", "OK");

            Assert.True(dialogs.Contains("Brak różnic inwentaryzacyjnych"), dialogs);
            // count(*) comes back as a long, so the expected value is 0L. A plain 0 would not
            // equal the boxed result.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_roznice_inw WHERE id_mg_grupy_inw = (SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a)", "a", sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bmi03specpSplitsTheGivenQuantityOfASurplusLineIntoANewLineOfTheSheet()
        {
            // Both lines have 0 on the cards, so both are surpluses.
            var sheet = PricedSheet("W3C", new object[] { "W3-6", 5m, 0m, 4m }, new object[] { "W3-7", 2m, 0m, 3m });
            var master = SheetsPanel("edenmi03s");
            // Opens the sheet's lines panel MI03SPEC from the master row through M1MI03SPEC.
            var lines = M1Shipped.Spec(master, sheet, "M1MI03SPEC", "MI03SPEC");
            // lporz 1 is W3-6, the line to split.
            var first = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM mg_asn_zc_poz WHERE id_mg_asn_zc = :a AND lporz = 1", "a", sheet));

            var dialogs = M1Shipped.Run(lines, first, "M1BMI03SPECP", "1.5");

            Assert.True(dialogs.Contains("Podaj ilość"), dialogs);
            // 1.5 of the 5 counted moved to a new line at the end of the sheet, same item and price.
            Assert.Equal("1:W3-6:3.5:4 2:W3-7:2:3 3:W3-6:1.5:4", EdenHost.Scalar("SELECT string_agg(p.lporz || ':' || s.indek || ':' || p.i_spisana::float8 || ':' || p.cena::float8, ' ' ORDER BY p.lporz) " +
                "FROM mg_asn_zc_poz p JOIN mg_slin s ON s.id = p.id_mg_slin WHERE p.id_mg_asn_zc = :a", "a", sheet));
            master.MyForm.Dispose();
        }

        [Fact]
        public void AsnbezcenMakesNoSheetsForAGroupThatHasPricedSheetsAlready()
        {
            var sheet = PricedSheet("W3D", new object[] { "W3-8", 1m, 1m, 2m });
            // PricedSheet returns the sheet, so the group id is read back for MI01, whose rows are
            // groups.
            var group = Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a", "a", sheet));
            // MI01 is opened for the groups and goes through ThisYear like MI03.
            var panel = ThisYear(M1Shipped.Open("edenmi01", "MI01"));

            // Run on the group row with two "Yes" answers ready.
            var dialogs = M1Shipped.Run(panel, group, "M1ASNBEZCEN", "Yes", "Yes");

            // Exactly one dialog is shown, the refusal naming W3D, even though two answers were
            // supplied.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Istnieją wygenerowane wcześniej arkusze z cenami na grupie W3D"), dialogs);
            // No sheet without prices (mg_asn_bc) was made for the group.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_asn_bc WHERE id_mg_grupy_inw = :g", "g", group));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MslinkropkiSr03NazListsTheWarehousesCurrentItemsWhoseNameMatches()
        {
            EdenHost.Connect();
            // Warehouse W3 uses item list 9301.
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('W3', 9301)");
            var document = M1SalesDocumentLinesTests.Document("W3");
            // Moves the helper's document onto the new warehouse, so the lookup works from W3's
            // item list.
            EdenHost.Execute("UPDATE mg_velsavik SET id_mg_magazyny = :m WHERE id = :d", "m", store, "d", document);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz) VALUES (:d, 1)", "d", document);
            // The one item meeting every condition: list 9301, statu false, a name containing
            // "śruba".
            var wanted = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('W3-S8', 'Śruba M8', 9301, false)");
            // Decoys that each fail one condition: W3-S10 has statu true, W3-S12 is on list 9302,
            // and W3-N8's name does not match.
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('W3-S10', 'Śruba M10', 9301, true), ('W3-S12', 'Śruba M12', 9302, false), ('W3-N8', 'Nakrętka M8', 9301, false)");
            var lines = M1SalesDocumentLinesTests.Lines("edenmslink", document);
            EdenPanels.SelectRow(lines, "id", line);
            // The line's item cell opens its lookup (the column's kropki_dalvofen) as its drop-down does (MyGridKropkiCellRenderer).
            var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_mg_slin") + 1;
            // The row comes from the controller's position through the binder. The column is the
            // index found in GridBoundColumns shifted by one.
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
            // Opening the drop-down runs inside WithAnswers, so any dialog it raises is answered
            // rather than left blocking.
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            // The lookup panel is found by name as the bottom control of the form's selected tab.
            var items = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "MSLINKROPKISR03");
            // Cleared so the count asserted later covers only the typing into the name field.
            EdenHost.Dialogs.Clear();

            // Typed into the name field: its routine 5 lists the items of the line's warehouse set, not archived, whose name matches.
            EdenPanels.WithAnswers(() => items.ToolStrips.SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "MSLINKROPKISR03_naz").Text = "śruba");

            // Only W3-S8 is selected; Count == 1 then shows that none of the decoys is listed.
            EdenPanels.SelectRow(items, "id", wanted);
            // On failure the message shows the row count and any dialog texts.
            Assert.True(EdenHost.Dialogs.Count == 0 && items.ControlPanelController.Count == 1, items.ControlPanelController.Count + " " + string.Join(" | ", EdenHost.Dialogs));
            lines.MyForm.Dispose();
            // The document is dropped after its form is gone.
            M1SalesDocumentLinesTests.DropDocument(document);
        }

        [Fact]
        public void MgexpWritesTheNotYetReplicatedDocumentsOfWarehouse32AndTheirLinesToNumberedFiles()
        {
            // A new user is logged in for the export.
            EdenHost.LogInNewUser("edenmgexp", "Marek Magazyn", "Mag#2026M1", "Firma Testowa", null, "DEM", 1);
            // Warehouse 32 is inserted with a fixed id. ON CONFLICT keeps any row already there,
            // so repeated runs do not fail.
            EdenHost.Execute("INSERT INTO mg_magazyny (id, magazyn) VALUES (32, '32') ON CONFLICT (id) DO NOTHING");
            // Moves the serial past the highest id, so later inserts without an id (the next line)
            // cannot collide with id 32.
            EdenHost.Execute("SELECT setval(pg_get_serial_sequence('mg_magazyny', 'id'), (SELECT max(id) FROM mg_magazyny))");
            var other = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('01')");
            // The expected document: warehouse 32, id_repl not set.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, data, opis) VALUES (32, 7, '2026-12-01', 'do centrali')");
            // Already replicated (id_repl 1), so it must not be exported.
            var sent = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, id_repl) VALUES (32, 6, 1)");
            // Belongs to another warehouse, so it must not be exported.
            var elsewhere = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 8)", "m", other);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, nazwa2) VALUES (:d, 1, 2.5, 'Śruba M8')", "d", document);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc) VALUES (:s, 1, 1), (:e, 1, 1)", "s", sent, "e", elsewhere);
            // The number the next nextval of mg_replikacja will give. A fresh sequence (last_value
            // 1, not called) gives 1; after one call it gives 2. That number names the files, e.g.
            // MGEDEN_G2.edn.
            var run = Convert.ToInt64(EdenHost.Scalar("SELECT last_value + CASE WHEN is_called THEN 1 ELSE 0 END FROM mg_replikacja"));
            // The export writes to "C://"; under Mono that is the folder "C:" in the working directory.
            var folder = "C:";
            // No-op if the folder already exists.
            Directory.CreateDirectory(folder);
            // The export's item on the module form's menu (Magazyn).
            EdenPanels.ReloadDefinitions();
            // The module form is opened through the click parameter stored for MMMODM1 in
            // iksys.a7.
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODM1'"));
            // Cleared so the dialogs joined below come only from the export.
            EdenHost.Dialogs.Clear();
            try
            {
                // "Yes" answers the export question and "0" the next prompt.
                EdenPanels.Click(form, "MMM1MGEXP", "Yes", "0");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Czy wyeksportować dane magazynowe?"), dialogs);
                // Written in code page 852.
                var headers = File.ReadAllLines(Path.Combine(folder, "MGEDEN_G" + run + ".edn"), System.Text.Encoding.GetEncoding(852));
                // The lines file uses the same run number as the headers file.
                var lines = File.ReadAllLines(Path.Combine(folder, "MGEDEN_P" + run + ".edn"), System.Text.Encoding.GetEncoding(852));
                // Exactly one header, and its first comma field is the document id. The sent
                // document and the other warehouse's document are left out.
                Assert.Equal(new[] { document.ToString() }, headers.Select(h => h.Split(',')[0]));
                Assert.Contains("20261201", headers[0]);
                Assert.Contains("do centrali", headers[0]);
                // Exactly one line, starting with its own id then its document's id.
                Assert.Equal(new[] { line + "," + document }, lines.Select(l => string.Join(",", l.Split(',').Take(2))));
                Assert.Contains("Śruba M8", lines[0]);
            }
            finally
            {
                // Deletes only the export's MGEDEN_ files, leaving anything else in the folder.
                foreach (var file in Directory.GetFiles(folder, "MGEDEN_*"))
                {
                    File.Delete(file);
                }
                // Gone again: a "C:" folder in the working directory turns Mono's save dialogs for C:\ paths away.
                if (!Directory.EnumerateFileSystemEntries(folder).Any())
                {
                    // Removed only when empty, so a folder that holds other entries is kept.
                    Directory.Delete(folder);
                }
                // Disposed in finally, so a failed assertion still closes the form.
                form.Dispose();
            }
        }
    }
}
