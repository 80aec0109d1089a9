using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 012's low-value equipment scripts run inside Eden: the write-off by the documents panel's shipped item, the sheet lines' renumbering on a sheet's lines panel.</summary>
    [Collection("Eden")]
    public class W1AlgorTests
    {
        private static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        /// <summary>
        /// A grid panel of the given name in a tab of a form of the logged user (working month 2026/06), its rows read from the database
        /// by its own controller, as DalvofenBuilder builds one from an iksys.a1 row; with a master, the
        /// detail panel of that master's current row, beside it.
        /// </summary>
        private static MyControlPanel Panel(string name, string select, string from, string orderBy, MyControlPanel master = null)
        {
            MyTabPageAdv tab;
            if (master == null)
            {
                EdenHost.Runtime();
                var form = new MyForm("Wyposażenie", null, "W1TEST");
                // The working month and books of the user in the module (iksys.users_mc), as the module's form holds them.
                foreach (var (key, value) in new[] { (":rok", 2026), (":mc", 6), (":rokKal", 2026), (":mcKal", 6), (":ksiegi", 0) })
                {
                    form.SaveView(key, value);
                }
                tab = new MyTabPageAdv(form) { Name = "W1TEST", Dock = DockStyle.Fill };
                form.Controls.Add(tab);
            }
            else
            {
                tab = (MyTabPageAdv)master.Parent;
            }
            var par = new PanelParams
            {
                ObjectName = name, Tekst = name, Select = select, From = from, Where = "", OrderBy = orderBy, Alias = name,
                Columns = new Dictionary<string, ColumnParams>(), ColumnList = new List<ColumnParams>(),
            };
            var panel = new MyControlPanel(par, tab) { SpecMasterPanel = master };
            tab.Controls.Add(panel);
            panel.ControlPanelController.ReloadData(true, false, true);
            // The rows may come in on the message loop; the first row is the current one.
            for (var wait = 0; wait < 250 && panel.ControlPanelController.Count == 0; wait++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(panel.ControlPanelController.Count > 0, name + ": no rows");
            panel.ControlPanelController.Position = 0;
            return panel;
        }

        /// <summary>
        /// Runs routine n of the script on the panel, as its toolbar does; each dialog the script opens
        /// is recorded and answered with its Yes (Tak; else OK) button, an input box with its value offered.
        /// </summary>
        private static List<string> RunOnPanel(MyControlPanel panel, string name, int number)
        {
            var dialogs = new List<string>();
            var answered = new HashSet<Control>();
            var runtime = AlgorRuntimeFactory.Create(panel, panel);
            runtime.EnsureInitialisation();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Each showing of a dialog is answered once (the input box is one form, shown again with new labels).
                    answered.RemoveWhere(f => !f.Visible);
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(All(f).OfType<Label>().FirstOrDefault() ?? (Control)f)).ToList())
                    {
                        var controls = All(form).ToList();
                        dialogs.Add(form.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text).Concat(controls.OfType<TextBox>().Select(c => c.Text))));
                        var button = controls.OfType<Button>().FirstOrDefault(b => b.Name == "YesButton" || b.DialogResult == DialogResult.Yes)
                            ?? controls.OfType<Button>().FirstOrDefault(b => b.Name == "OkButton" || b.DialogResult == DialogResult.OK);
                        if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                runtime.RunAlgor(name, number);
            }
            return dialogs;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void WpLikwidacjaWritesTheWriteOffOfTheChosenDocument()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES (:s, :n)", "s", "R1", "n", "Rejestr biurowy");
            var osoba = Id("INSERT INTO wp_osoby (osoba, opis) VALUES (:o, :d)", "o", "JK", "d", "Jan Kowalski");
            var miejsce = Id("INSERT INTO wp_miejsca (miejsce, opis) VALUES (:m, :d)", "m", "P1", "d", "Pokój 1");
            // The script takes the first write-off type (opera 3); other tests may have made one.
            var likwidacja = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM wp_typ_dokumentu WHERE opera = '3' LIMIT 1") ?? Id("INSERT INTO wp_typ_dokumentu (symbol, opera) VALUES ('LT', '3')"));
            var ewi = Id("INSERT INTO wp_ewidencja (id_wp_rejestry, nr_inw, nazwa) VALUES (:r, :nr, :n)", "r", rej, "nr", "W/5", "n", "Czajnik");
            var przyjecie = Id("INSERT INTO wp_dokumenty (id_wp_ewidencja, opera, numer, numer_dok, rok, mc, data, ilosc, id_wp_osoby, id_wp_miejsca) VALUES (:e, '1', 1, 41, 2026, 5, :d, 2, :o, :m)",
                "e", ewi, "d", new DateTime(2026, 5, 4), "o", osoba, "m", miejsce);

            var panel = W1ReportTests.OpenDocuments("edenlikw0", ewi);
            EdenPanels.SelectRow(panel, "id", przyjecie);

            // The documents panel's write-off item: Yes, the date and number boxes confirmed with their values offered.
            EdenPanels.Click(panel, "TBWR01DOKLIKW", "Yes", "", "");

            var dialogs = EdenHost.Dialogs.Select(d => d.Replace("\n", "").Replace("\r", "")).ToList();
            Assert.True(dialogs.Count == 3 && dialogs[0].StartsWith("Wyposażenie: Czy wystawić dokument likwidacji do dokumentu nr 41 ?")
                && dialogs[1].Contains("Wprowadź datę dokumentu") && dialogs[2].Contains("Wprowadź numer dokumentu"), string.Join(" | ", dialogs));
            var rows = new List<string>();
            using (var cmd = EdenHost.Command("SELECT concat_ws(';', id_wp_ewidencja = :e, coalesce(id_wp_typ_dokumentu = :t, false), opera, numer, numer_dok, ilosc, id_wp_osoby = :o, id_wp_miejsca = :m, coalesce(id_wp_dokumenty = :p, false), b_auto_lu, rok, mc) FROM wp_dokumenty ORDER BY id",
                "e", ewi, "t", likwidacja, "o", osoba, "m", miejsce, "p", przyjecie))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(reader.GetString(0));
                }
            }
            // The receipt is marked as written off; the write-off (opera 3) takes its whole quantity, holder
            // and place, the next entry number of the item and the number given, in the working month.
            Assert.Equal(new[] { "t;f;1;1;41;2;t;t;f;t;2026;5", "t;t;3;2;42;2;t;t;t;f;2026;6" }, rows);
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Bwi02SpecRRenumbersTheLinesOfTheChosenCountSheet()
        {
            W1ReportTests.LogIn();
            var rej = Id("INSERT INTO wp_rejestry (symbol, nazwa) VALUES ('R1', 'Rejestr')");
            var grupa = Id("INSERT INTO wp_grupy_inw (grupa, rok, d_inw, id_wp_rejestry) VALUES ('G1', 2026, :d, :r)", "d", new DateTime(2026, 11, 30), "r", rej);
            var arkusz = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 1)", "g", grupa);
            var inny = Id("INSERT INTO wp_arkusze_inw (id_wp_grupy_inw, numer) VALUES (:g, 2)", "g", grupa);
            foreach (var (ark, lp, nazwa) in new[] { (arkusz, 5, "B"), (arkusz, 2, "A"), (inny, 7, "X"), (arkusz, 9, "C") })
            {
                EdenHost.Execute("INSERT INTO wp_arkusze_inw_poz (id_wp_arkusze_inw, lporz, nazwa) VALUES (:a, :lp, :n)", "a", ark, "lp", lp, "n", nazwa);
            }

            var sheets = Panel("WI02", "id, id_wp_grupy_inw, numer", "wp_arkusze_inw", "id");
            var lines = Panel("WI02SPEC", "id, id_wp_arkusze_inw, lporz, nazwa", "wp_arkusze_inw_poz", "id", sheets);
            var dialogs = RunOnPanel(lines, "BWI02SPECR", 0);

            Assert.Equal(new[] { "Komunikat: Czy zrenumerować  pozycje arkusza ?" }, dialogs.Select(d => d.Replace("\n", "").Replace("\r", "")));
            var order = new List<string>();
            using (var cmd = EdenHost.Command("SELECT nazwa || lporz FROM wp_arkusze_inw_poz ORDER BY id"))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    order.Add(reader.GetString(0));
                }
            }
            // The sheet's lines are numbered 1, 2, 3 in their former order; the other sheet's line keeps its number.
            Assert.Equal(new[] { "B2", "A1", "X7", "C3" }, order);
            sheets.MyForm.Dispose();
        }
    }
}
