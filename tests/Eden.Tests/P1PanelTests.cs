/*
 * Runs the P1 payroll module's panel jobs end to end against the database through the EdenHost and
 * EdenPanels helpers. OpenModule seeds a user and a company row, logs in and hands over to Module,
 * which opens the module form and stores the working year and month as view values. OpenShipped
 * then reaches a shipped panel by replaying its menu item through ClickMenu, while OpenPanel
 * builds a panel definition from seeded rows instead. Each test seeds its rows, opens a panel,
 * selects a row, clears the captured dialogs and clicks a button, then checks table contents and
 * dialog texts. The tests share the "Eden" xUnit collection, so they do not run in parallel with
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's panel-bound jobs, run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class P1PanelTests
    {
        /// <summary>Logs in and opens the P1 module's shipped form as its modules-form entry does, on working month 2026/06.</summary>
        internal static MyForm OpenModule(string login)
        {
            EdenHost.Connect();
            // The password given here must match the one LogIn uses below; change both together.
            EdenHost.AddUser(login, "Paweł Płacowy", "Pan#2026el");
            // A company row in iksys.nf_cnf is seeded before login; OpenPanel seeds the same row.
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n, :idfirm, :stanowiska)",
                "n", "Firma Testowa", "idfirm", "DEM", "stanowiska", 1);
            // Dialogs are cleared so that, if login fails, the assertion message shows only the
            // dialogs raised by this login.
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Pan#2026el"), string.Join(" | ", EdenHost.Dialogs));
            return Module();
        }

        /// <summary>The P1 module's shipped form opened as its modules-form entry does, on working month 2026/06.</summary>
        internal static MyForm Module()
        {
            EdenPanels.ReloadDefinitions();
            // The form's open string is read from the click_par of the MMMODP1 menu object, so the
            // test opens whatever the module's entry opens.
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODP1'"));
            // The calendar pair and the plain pair get the same year and month;
            // Bpn01bs2UnlocksTheChosenListSpecificationAndRefusesInAnArchivedMonth later
            // overwrites only :mcKal to make the month archived.
            foreach (var (key, value) in new[] { (":rokKal", 2026), (":mcKal", 6), (":rok", 2026), (":mc", 6) })
            {
                form.SaveView(key, value);
            }
            return form;
        }

        /// <summary>As OpenModule, then the tab of the shipped menu item MMP1 + name, returning its panel name.</summary>
        internal static MyControlPanel OpenShipped(string login, string name)
        {
            var form = OpenModule(login);
            // The menu item's name is MMP1 followed by the panel name, so "PN01" gives MMP1PN01.
            ClickMenu(form, "MMP1" + name);
            // A null TabControl leaves panel null, so the assertion below fails with the dialogs
            // as its message rather than with a NullReferenceException; the panel is looked up by
            // name among the selected tab's controls.
            var panel = form.TabControl == null ? null : DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, name) as MyControlPanel;
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>
        /// Starts the module form's menu item as a click on it ends (its handler with its ClickPar), the
        /// item found in its sub-menu (Mono's ToolStripItemCollection.Find does not search drop-downs).
        /// </summary>
        internal static void ClickMenu(MyForm form, string name, params string[] answers)
        {
            // all is declared as null first so that the lambda assigned next can call itself for
            // nested drop-downs.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            // Flattens the menu depth first: each item is followed by every item of its drop-down,
            // recursively, so items at any depth are reached.
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? all(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
            // Single throws when no MyMenuItem, or more than one, has this name, so a renamed or
            // duplicated menu entry fails here.
            var item = all(form.MainMenuStrip.Items).OfType<MyMenuItem>().Single(i => i.Name == name);
            // The handler is the public static method on EdenControlsEventMethods named by
            // ClickFun and taking (object, string); it receives the item as sender and ClickPar as
            // its string, while WithAnswers supplies the answers to the dialogs it raises.
            EdenPanels.WithAnswers(() => typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar }), answers);
        }

        /// <summary>Logs in and opens, on a form of working month 2026/06, the tab holding panel name over the given query.</summary>
        internal static Eden.Src.Gui.Controls.MyControlPanel OpenPanel(string login, string name, string select, string from, string orderBy, params string[] columns)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Paweł Płacowy", "Pan#2026el");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n, :idfirm, :stanowiska)",
                "n", "Firma Testowa", "idfirm", "DEM", "stanowiska", 1);
            // iksys.a1 holds the panel's query parts under object_name = name, with updates
            // allowed; ON CONFLICT lets a rerun keep an existing definition instead of failing.
            EdenHost.Execute("INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, enable_update) VALUES (:name, :name, :sel, :from, :order, true) ON CONFLICT (object_name) DO NOTHING",
                "name", name, "sel", select, "from", from, "order", orderBy);
            // One iksys.a2 row per column, numbered from 1 in the given order, each a TextBox with
            // grid_edit 'G'.
            for (var i = 0; i < columns.Length; i++)
            {
                // The NOT EXISTS guard skips a column already mapped on this panel, so reruns add
                // no duplicates.
                EdenHost.Execute("INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name, grid_edit) SELECT a.id, :lp, :c, :c, 'TextBox', 'G' FROM iksys.a1 a " +
                    "WHERE a.object_name = :name AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id AND mapping_name = :c)", "lp", i + 1, "c", columns[i], "name", name);
            }
            // The menu item MM+name runs OpenTab with click_par TAB+name+"|"; for name "X" that is
            // item MMX with parameter "TABX|".
            EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES (:mm, 'MenuItem', :name, 'OpenTab', :tab) ON CONFLICT (object_name) DO NOTHING",
                "mm", "MM" + name, "name", name, "tab", "TAB" + name + "|");
            // Two iksys.a6 rows place the menu item under menu MMT+name and the panel under tab
            // TAB+name, both at position 1.
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES (:menu, NULL, :mm, 1), (:tab, NULL, :name, 1)",
                "menu", "MMT" + name, "mm", "MM" + name, "tab", "TAB" + name, "name", name);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Pan#2026el"), string.Join(" | ", EdenHost.Dialogs));
            // Definitions are reloaded after the inserts so the new rows are picked up before the
            // form opens.
            EdenPanels.ReloadDefinitions();
            // The open string joins the panel name and its menu with "||1|", so name "X" gives
            // "X||1|MMTX".
            var form = EdenPanels.OpenForm(name + "||1|MMT" + name);
            foreach (var (key, value) in new[] { (":rokKal", 2026), (":mcKal", 6), (":rok", 2026), (":mc", 6) })
            {
                form.SaveView(key, value);
            }
            var panel = EdenPanels.OpenTab(form, "MM" + name, name);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        [Fact]
        public void Bpn01b2UnlocksTheChosenPayrollListInAnOpenMonth()
        {
            EdenHost.Connect();
            // The module's row in iksys.moduly is replaced so its month matches the one Module
            // stores in the form, which makes the month open for the job.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // Both lists start with status true (locked); the check below expects list 1, the
            // chosen one, to be the one unlocked.
            var chosen = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (1, true), (2, true) RETURNING id");
            var panel = OpenShipped("edenpanp1", "PN01");
            EdenPanels.SelectRow(panel, "id", chosen);
            // Cleared here so Assert.Empty sees only the dialogs raised by the click.
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBPN01BPN01B2");

            // Only the chosen list is unlocked; the other stays locked.
            Assert.Equal("1:False 2:True", EdenHost.Scalar("SELECT string_agg(nr_listy || ':' || initcap(status::text), ' ' ORDER BY nr_listy) FROM pl_listy"));
            Assert.Empty(EdenHost.Dialogs);
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void RcpImpStagesTheTimeClockFileForTheWorkingMonthAndSetsTheReadFileAside()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // A GUID-named temp folder keeps leftovers of earlier runs from colliding with this
            // one.
            var dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edenrcp" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            var file = System.IO.Path.Combine(dir, "rcp.csv");
            // The second line quotes a field holding a semicolon, so it checks that a quoted
            // separator stays inside its field.
            System.IO.File.WriteAllLines(file, new[] { "0012;2026-06-01;07:58;16:02", "0012;2026-06-02;\"08:01;x\";15:59" });
            var form = OpenModule("edenrcpp1");
            // The import's file is the third path of the configuration (GetPath(2)).
            var config = (Eden.Src.Utils.EdenConfig)typeof(Eden.Src.Utils.EdenConfig).Assembly.GetType("Eden.Program").GetField("EdenConfig").GetValue(null);
            var paths = config.Paths;
            // Only the third entry is set to the file; the first two are left empty.
            config.Paths = new[] { "", "", file };
            // The finally restores the original paths even if the click throws, so later tests see
            // the real configuration.
            try
            {
                EdenHost.Dialogs.Clear();
                // "Yes" answers the import's confirmation question, whose text the dialog check
                // below looks for.
                ClickMenu(form, "MMP1RCPIMP", "Yes");
            }
            finally
            {
                config.Paths = paths;
            }

            // Each line staged with its separator (a quoted one kept: the line's own become "@#$") and
            // the column types, the import run for 2026/06 and its message shown; the file is set aside as .csv1.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Assert.True with the dialogs as its message is used so a mismatch shows what the job
            // reported; rows are joined as line|sep|typ in nr order.
            Assert.True("0012;2026-06-01;07:58;16:02|;|C 0012@#$2026-06-02@#$08:01;x@#$15:59|@#$|C" ==
                Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws('|', line, sep, typ), ' ' ORDER BY nr) FROM my_line")), dialogs);
            Assert.True(dialogs.Contains("Czy wczytać RCP ?") && dialogs.Contains("RCP 2026/6: 2 wierszy"), dialogs);
            // The file is no longer found under its own name and a file with "1" appended exists:
            // rcp.csv becomes rcp.csv1.
            Assert.False(System.IO.File.Exists(file));
            Assert.True(System.IO.File.Exists(file + "1"));
            // The recursive delete also removes the renamed file.
            System.IO.Directory.Delete(dir, true);
            form.Dispose();
        }
    
        [Fact]
        public void EDeklaracjeXmlWritesTheChosenDeclarationsXmlFromItsValuesValidatedByItsSchema()
        {
            EdenHost.Connect();
            // The XSD stored on the conf row fixes the order Rok then Kwota and puts both elements
            // in namespace urn:pit, with elementFormDefault qualified.
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (xsd_file) VALUES (:xsd) RETURNING id", "xsd",
                "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"urn:pit\" targetNamespace=\"urn:pit\" elementFormDefault=\"qualified\">" +
                "<xs:element name=\"Deklaracja\"><xs:complexType><xs:sequence><xs:element name=\"Rok\" type=\"xs:int\"/>" +
                "<xs:element name=\"Kwota\" type=\"xs:decimal\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            // Each conf_spec row maps one declaration value to an element by an XPath with no
            // namespace prefixes.
            var rok = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath) VALUES (:c, '/Deklaracja/Rok') RETURNING id", "c", conf);
            var kwota = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath) VALUES (:c, '/Deklaracja/Kwota') RETURNING id", "c", conf);
            // sent is a second declaration on the same conf, flagged serwer_prod; the check below
            // expects the job to leave its xml_save null.
            var sent = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, serwer_prod) VALUES (:c, true) RETURNING id", "c", conf);
            var doc = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf) VALUES (:c) RETURNING id", "c", conf);
            // Kwota is inserted before Rok but with the higher sort, so the XML order cannot come
            // from insertion order.
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, sort) VALUES (:d, :k, '1234.50', 2), (:d, :r, '2026', 1)",
                "d", doc, "k", kwota, "r", rok);
            var panel = OpenShipped("edenedekp1", "E_DEKLARACJE");
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBEDEKXML");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("XML zapisany"), dialogs);
            // concat_ws renders booleans as t and f: saved, valid, not signed, and an empty error
            // text through coalesce.
            Assert.Equal("t;t;f;", EdenHost.Scalar("SELECT concat_ws(';', xml_save, xml_valid, xml_signed, coalesce(opis_bledu_walidacji, '')) FROM e_deklaracje WHERE id = :id", "id", doc));
            // The as bool? cast turns a database null into null, while a stored boolean would fail
            // Assert.Null.
            Assert.Null(EdenHost.Scalar("SELECT xml_save FROM e_deklaracje WHERE id = :id", "id", sent) as bool?);
            // The XML, deflated into a large object: the values in the schema's order.
            var stored = (byte[])EdenHost.Scalar("SELECT lo_get(deklaracja_oid) FROM e_deklaracje WHERE id = :id", "id", doc);
            // DeflateStream reads raw deflate data, so the stored bytes carry no gzip or zlib
            // header.
            using (var reader = new System.IO.StreamReader(new System.IO.Compression.DeflateStream(new System.IO.MemoryStream(stored), System.IO.Compression.CompressionMode.Decompress)))
            {
                var xml = System.Xml.Linq.XDocument.Parse(reader.ReadToEnd());
                Assert.Equal("urn:pit", xml.Root.Name.NamespaceName);
                // Elements are compared as LocalName=Value pairs in document order.
                Assert.Equal(new[] { "Rok=2026", "Kwota=1234.50" }, xml.Root.Elements().Select(e => e.Name.LocalName + "=" + e.Value));
            }
            panel.MyForm.Dispose();
        }

        [Fact]
        public void EDeklaracjeXmlTakesTheValuesPastTheFirstThousandRowsOfADeclaration()
        {
            EdenHost.Connect();
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (xsd_file) VALUES (:xsd) RETURNING id", "xsd",
                "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"urn:pit\" targetNamespace=\"urn:pit\" elementFormDefault=\"qualified\">" +
                "<xs:element name=\"Deklaracja\"><xs:complexType><xs:sequence><xs:element name=\"Rok\" type=\"xs:int\"/>" +
                "<xs:element name=\"Kwota\" type=\"xs:decimal\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            var rok = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath) VALUES (:c, '/Deklaracja/Rok') RETURNING id", "c", conf);
            var kwota = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf, xpath) VALUES (:c, '/Deklaracja/Kwota') RETURNING id", "c", conf);
            // note is a conf_spec row with no xpath, so its values map to no element.
            var note = EdenHost.Scalar("INSERT INTO e_deklaracje_conf_spec (id_e_deklaracje_conf) VALUES (:c) RETURNING id", "c", conf);
            var doc = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf) VALUES (:c) RETURNING id", "c", conf);
            // The year, 999 values that the XML does not hold, and the amount as the 1001st row.
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, sort) VALUES (:d, :r, '2026', 1), (:d, :k, '1234.50', 3)",
                "d", doc, "k", kwota, "r", rok);
            // generate_series adds 999 note values at sort 2, between the year (sort 1) and the
            // amount (sort 3), so ordered by sort the amount is row 1001.
            EdenHost.Execute("INSERT INTO e_deklaracje_spec (id_e_deklaracje, id_e_deklaracje_conf_spec, wartosc, sort) SELECT :d, :n, g::text, 2 FROM generate_series(1, 999) g",
                "d", doc, "n", note);
            var panel = OpenShipped("edenedekp2", "E_DEKLARACJE");
            // The try/finally disposes the form even when an assertion fails.
            try
            {
                EdenPanels.SelectRow(panel, "id", doc);
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "TBEDEKXML");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("XML zapisany"), dialogs);
                // Kwota is required by the schema (minOccurs defaults to 1), so a valid XML shows
                // the value past the thousandth row was read.
                Assert.Equal("t;t;f;", EdenHost.Scalar("SELECT concat_ws(';', xml_save, xml_valid, xml_signed, coalesce(opis_bledu_walidacji, '')) FROM e_deklaracje WHERE id = :id", "id", doc));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
