using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's stocktaking differences and stock replication export, run inside Eden as its panels and menus run them.</summary>
    [Collection("Eden")]
    public class M1Wave3Tests
    {
        /// <summary>The panel's definition: its iksys.a1 row (a detail's where), columns, toolbar text fields (name_field, text).</summary>
        private static void Define(string name, string select, string from, string where, string[] columns, params string[] toolbar)
        {
            EdenHost.Execute("INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _where, _order_by, \"ToolStrips\") VALUES (:name, :name, :sel, :from, :wh, 'id', :ts) ON CONFLICT (object_name) DO NOTHING",
                "name", name, "sel", select, "from", from, "wh", where, "ts", toolbar.Length == 0 ? null : name + "TS");
            for (var i = 0; i < columns.Length; i++)
            {
                EdenHost.Execute("INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT a.id, :lp, :c, :c, 'TextBox' FROM iksys.a1 a " +
                    "WHERE a.object_name = :name AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = :c)", "lp", i + 1, "c", columns[i], "name", name);
            }
            for (var i = 0; i + 1 < toolbar.Length; i += 2)
            {
                EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst) VALUES (:o, 'ToolText', :t) ON CONFLICT (object_name) DO UPDATE SET tekst = :t", "o", name + "_" + toolbar[i], "t", toolbar[i + 1]);
                EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, object_name, lpfor) SELECT :d, :o, :l WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE dalvofen = :d AND object_name = :o)",
                    "d", name + "TS", "o", name + "_" + toolbar[i], "l", i / 2 + 1);
            }
        }

        /// <summary>
        /// Logs in and opens, on the form titled title, the tab holding panel name (select over from, its
        /// columns) with a toolbar holding the given text fields (name_field, text).
        /// </summary>
        private static MyControlPanel OpenPanel(string login, string title, string name, string select, string from, string[] columns, params string[] toolbar)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Marek Magazyn", "Mag#2026M1");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
            Define(name, select, from, null, columns, toolbar);
            EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES (:mm, 'MenuItem', :name, 'OpenTab', :tab) ON CONFLICT (object_name) DO NOTHING",
                "mm", "MM" + name, "name", name, "tab", "TAB" + name + "|");
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) SELECT d.dalvofen, NULL, d.object_name, 1 " +
                "FROM (VALUES (:menu, :mm), (:tab, :name)) d (dalvofen, object_name) WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE a6.dalvofen = d.dalvofen)",
                "menu", "MMT" + name, "mm", "MM" + name, "tab", "TAB" + name, "name", name);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Mag#2026M1"), string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm(title + "||1|MMT" + name);
            var panel = EdenPanels.OpenTab(form, "MM" + name, name);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>Opens the defined panel name as the specification of the master's row whose id is given (OpenSpec, as its button does).</summary>
        private static MyControlPanel Spec(MyControlPanel master, long id, string name)
        {
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, object_name, lpfor) SELECT :d, :n, 1 WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE dalvofen = :d)", "d", name + "D", "n", name);
            EdenPanels.ReloadDefinitions();
            EdenPanels.SelectRow(master, "id", id);
            EdenPanels.WithAnswers(() => { EdenControlsEventMethods.OpenSpec(master, name + "D|" + name); return true; });
            return master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
        }

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Runs routine n of the script on the panel's row whose id is given; returns the dialogs' texts.</summary>
        private static string Run(MyControlPanel panel, long id, string name, int number, params string[] answers)
        {
            EdenPanels.SelectRow(panel, "id", id);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            EdenPanels.RunAlgor(panel, name, number, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>A stocktake group of this year and its priced sheet with lines (item, counted, on the cards, price).</summary>
        private static long PricedSheet(string grupa, params object[][] lines)
        {
            EdenHost.Connect();
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES (:g, :y, false)", "g", grupa, "y", DateTime.Now.Year);
            var sheet = Id("INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            foreach (var line in lines)
            {
                var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES (:i, :i)", "i", line[0]);
                EdenHost.Execute("INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, id_mg_slin, lporz, i_spisana, i_kartotek, cena) VALUES (:a, :s, :l, :c, :k, :p)",
                    "a", sheet, "s", item, "l", Array.IndexOf(lines, line) + 1, "c", line[1], "k", line[2], "p", line[3]);
            }
            return sheet;
        }

        private static readonly string[] SheetColumns = { "id", "grupa", "rok" };

        /// <summary>The priced sheets' panel with its year in the toolbar, the form's working month this month.</summary>
        private static MyControlPanel SheetsPanel(string login)
        {
            var panel = OpenPanel(login, "Magazyn", "MI03", "a.id, g.grupa, g.rok", "mg_asn_zc a JOIN mg_grupy_inw g ON g.id = a.id_mg_grupy_inw", SheetColumns, "rok", DateTime.Now.Year.ToString());
            panel.MyForm.SaveView(":mc", (short)DateTime.Now.Month);
            return panel;
        }

        private static string Differences(long sheet) => (string)EdenHost.Scalar("SELECT string_agg(s.indek || ':' || p.i_roznic::float8 || '@' || p.cena::float8, ' ' ORDER BY p.lporz) " +
            "FROM mg_rinw_poz p JOIN mg_roznice_inw r ON r.id = p.id_mg_roznice_inw JOIN mg_slin s ON s.id = p.id_mg_slin JOIN mg_asn_zc a ON a.id_mg_grupy_inw = r.id_mg_grupy_inw WHERE a.id = :a", "a", sheet);

        [Fact]
        public void RozniceinwWritesTheGroupsDifferencesFromItsPricedSheet()
        {
            var sheet = PricedSheet("W3A", new object[] { "W3-1", 5m, 5m, 2.5m }, new object[] { "W3-2", 3m, 5m, 10m }, new object[] { "W3-3", 4m, 0m, 1.25m });
            var panel = SheetsPanel("edenmi03");

            var dialogs = Run(panel, sheet, "ROZNICEINW", 0, "Yes", "OK");

            Assert.True(dialogs.Contains("Czy obliczyć różnice inwentaryzacyjne dla grupy W3A") && dialogs.Contains("Obliczenie różnic dla grupy W3A zakończone"), dialogs);
            // A shortage of 2 and a surplus of 4; the line counted as on the cards gives none.
            Assert.Equal("W3-2:-2@10 W3-3:4@1.25", Differences(sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozniceinwMakesNoDifferencesWhileALineOfTheGroupHasNoPrice()
        {
            var sheet = PricedSheet("W3B", new object[] { "W3-4", 1m, 2m, 3m }, new object[] { "W3-5", 7m, 7m, 0m });
            var panel = SheetsPanel("edenmi03b");

            var dialogs = Run(panel, sheet, "ROZNICEINW", 0, "Yes", "OK");

            Assert.True(dialogs.Contains("Występują pozycje z zerowymi cenami"), dialogs);
            Assert.Null(EdenHost.Scalar("SELECT id FROM mg_roznice_inw WHERE id_mg_grupy_inw = (SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a)", "a", sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozniceinwDropsTheGroupsEarlierDifferencesWhenTheCountNowMatchesTheCards()
        {
            var sheet = PricedSheet("W3E", new object[] { "W3-9", 6m, 6m, 2m });
            EdenHost.Execute("WITH r AS (INSERT INTO mg_roznice_inw (id_mg_grupy_inw) SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a RETURNING id) " +
                "INSERT INTO mg_rinw_poz (id_mg_roznice_inw, lporz, i_roznic) SELECT id, 1, -1 FROM r", "a", sheet);
            var panel = SheetsPanel("edenmi03e");

            var dialogs = Run(panel, sheet, "ROZNICEINW", 0, "Yes", "Yes", "OK");

            Assert.True(dialogs.Contains("Brak różnic inwentaryzacyjnych"), dialogs);
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_roznice_inw WHERE id_mg_grupy_inw = (SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a)", "a", sheet));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bmi03specpSplitsTheGivenQuantityOfASurplusLineIntoANewLineOfTheSheet()
        {
            var sheet = PricedSheet("W3C", new object[] { "W3-6", 5m, 0m, 4m }, new object[] { "W3-7", 2m, 0m, 3m });
            var master = SheetsPanel("edenmi03s");
            Define("MI03SPEC", "id, id_mg_asn_zc, lporz, i_spisana, i_kartotek, cena, cena3", "mg_asn_zc_poz", "id_mg_asn_zc = :MASTER.id",
                new[] { "id", "lporz", "i_spisana", "i_kartotek", "cena", "cena3" });
            var lines = Spec(master, sheet, "MI03SPEC");
            var first = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM mg_asn_zc_poz WHERE id_mg_asn_zc = :a AND lporz = 1", "a", sheet));

            var dialogs = Run(lines, first, "BMI03SPECP", 0, "1.5");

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
            var group = Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_grupy_inw FROM mg_asn_zc WHERE id = :a", "a", sheet));
            var panel = OpenPanel("edenmi01", "Magazyn", "MI01", "id, grupa, rok, id_mg_magazyny", "mg_grupy_inw", new[] { "id", "grupa", "rok", "id_mg_magazyny" },
                "rok", DateTime.Now.Year.ToString());
            panel.MyForm.SaveView(":mc", (short)DateTime.Now.Month);

            var dialogs = Run(panel, group, "ASNBEZCEN", 0, "Yes", "Yes");

            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Istnieją wygenerowane wcześniej arkusze z cenami na grupie W3D"), dialogs);
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_asn_bc WHERE id_mg_grupy_inw = :g", "g", group));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void MslinkropkiSr03NazListsTheWarehousesCurrentItemsWhoseNameMatches()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('W3', 9301)");
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 1)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz) VALUES (:d, 1)", "d", document);
            var wanted = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('W3-S8', 'Śruba M8', 9301, false)");
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('W3-S10', 'Śruba M10', 9301, true), ('W3-S12', 'Śruba M12', 9302, false), ('W3-N8', 'Nakrętka M8', 9301, false)");
            var lines = OpenPanel("edenmslink", "Magazyn", "MW3POZ", "id, id_mg_velsavik", "mg_velsavik_pozycje", new[] { "id", "id_mg_velsavik" });
            Define("MSLINKROPKISR03", "id, indek, nazwa, statu", "mg_slin", null, new[] { "id", "indek", "nazwa" }, "ind", "+", "naz", "śruba");
            var items = Spec(lines, line, "MSLINKROPKISR03");
            EdenHost.Dialogs.Clear();

            // The name field's routine 5: the items of the line's warehouse set, not archived, whose name matches.
            EdenPanels.RunAlgor(items, "MSLINKROPKISR03_naz", 5);

            EdenPanels.SelectRow(items, "id", wanted);
            Assert.True(EdenHost.Dialogs.Count == 0 && items.ControlPanelController.Count == 1, items.ControlPanelController.Count + " " + string.Join(" | ", EdenHost.Dialogs));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void MgexpWritesTheNotYetReplicatedDocumentsOfWarehouse32AndTheirLinesToNumberedFiles()
        {
            EdenHost.LogInNewUser("edenmgexp", "Marek Magazyn", "Mag#2026M1", "Firma Testowa", null, "DEM", 1);
            EdenHost.Execute("INSERT INTO mg_magazyny (id, magazyn) VALUES (32, '32') ON CONFLICT (id) DO NOTHING");
            EdenHost.Execute("SELECT setval(pg_get_serial_sequence('mg_magazyny', 'id'), (SELECT max(id) FROM mg_magazyny))");
            var other = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('01')");
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, data, opis) VALUES (32, 7, '2026-12-01', 'do centrali')");
            var sent = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, id_repl) VALUES (32, 6, 1)");
            var elsewhere = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer) VALUES (:m, 8)", "m", other);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, nazwa2) VALUES (:d, 1, 2.5, 'Śruba M8')", "d", document);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc) VALUES (:s, 1, 1), (:e, 1, 1)", "s", sent, "e", elsewhere);
            var run = Convert.ToInt64(EdenHost.Scalar("SELECT last_value + CASE WHEN is_called THEN 1 ELSE 0 END FROM mg_replikacja"));
            // The export writes to "C://"; under Mono that is the folder "C:" in the working directory.
            var folder = "C:";
            Directory.CreateDirectory(folder);
            var runtime = EdenHost.Runtime(new MyForm("Magazyn", null, "MMM1"));
            EdenHost.Dialogs.Clear();
            try
            {
                EdenPanels.WithAnswers(() => { runtime.RunAlgor("MGEXP", 0); return true; }, "Yes", "0");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Czy wyeksportować dane magazynowe?"), dialogs);
                // Written in code page 852.
                var headers = File.ReadAllLines(Path.Combine(folder, "MGEDEN_G" + run + ".edn"), System.Text.Encoding.GetEncoding(852));
                var lines = File.ReadAllLines(Path.Combine(folder, "MGEDEN_P" + run + ".edn"), System.Text.Encoding.GetEncoding(852));
                Assert.Equal(new[] { document.ToString() }, headers.Select(h => h.Split(',')[0]));
                Assert.Contains("20261201", headers[0]);
                Assert.Contains("do centrali", headers[0]);
                Assert.Equal(new[] { line + "," + document }, lines.Select(l => string.Join(",", l.Split(',').Take(2))));
                Assert.Contains("Śruba M8", lines[0]);
            }
            finally
            {
                foreach (var file in Directory.GetFiles(folder, "MGEDEN_*"))
                {
                    File.Delete(file);
                }
                // Gone again: a "C:" folder in the working directory turns Mono's save dialogs for C:\ paths away.
                if (!Directory.EnumerateFileSystemEntries(folder).Any())
                {
                    Directory.Delete(folder);
                }
            }
        }
    }
}
