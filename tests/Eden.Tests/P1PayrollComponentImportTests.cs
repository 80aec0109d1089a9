using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's BPN02XLS on a payroll list's payouts (PN02S): a spreadsheet's amounts into the chosen component of the list's people.</summary>
    [Collection("Eden")]
    public class P1PayrollComponentImportTests
    {
        [Fact]
        public void Bpn02xlsWritesTheSheetsAmountsToTheListsPeopleAndNamesWhoIsNotOnIt()
        {
            EdenHost.Connect();
            var key = "X" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, bpedit, kod_formatka) VALUES ('premxls', :n, true, 'XLS') RETURNING id", "n", "Premia " + key);
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (71, false) RETURNING id");
            // Two people on the list: one found by employee number, one by surname and first name (an earlier value replaced).
            Func<string, string, object, object> entry = (surname, number, _) =>
            {
                var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES (:s, 'Jan', :n) RETURNING id", "s", surname, "n", number);
                var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", person);
                return EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, id_ka_umowy, rok, mc) VALUES (:l, :u, 2026, 6) RETURNING id", "l", list, "u", contract);
            };
            var byNumber = entry("Arkusz", key, null);
            var byName = entry("Tabela" + key, null, null);
            EdenHost.Execute("INSERT INTO pl_bpedit (id_pl_listy, id_pl_skladniki, kodskl, w_num, id_pl_listy_spec) VALUES (:l, :k, 'premxls', 5, :s)", "l", list, "k", component, "s", byName);
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = Path.Combine(directory, "skladniki.xlsx");
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            workbook.Worksheets[0].ImportArray(new object[,] { { "pracownik", "kwota" }, { key, "150.5" }, { "tabela" + key + "  jan", "200,25" }, { "Nieznany Adam", "10" } }, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            Eden.Src.AlgorEngine.XlsHelper.XlsSetDateColumns("0");
            var lists = P1PanelTests.OpenShipped("edenpn02xls", "PN01");
            try
            {
                EdenPanels.SelectRow(lists, "id", list);
                EdenPanels.Click(lists, "TBPN01WYPLATY");
                var payouts = lists.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                Answering(file, () => EdenPanels.Click(payouts, "TBPN02SBPN02XLS"), "Yes", "Premia " + key);

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Brak na liście płac pracownika: Nieznany Adam") && dialogs.Contains("Import zakończony."), dialogs);
                Assert.Equal("150.5 premxls|200.25 premxls", EdenHost.Scalar(
                    "SELECT string_agg(w_num::float8 || ' ' || kodskl, '|' ORDER BY w_num) FROM pl_bpedit WHERE id_pl_listy = :l AND id_pl_skladniki = :k", "l", list, "k", component));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM pl_bpedit WHERE id_pl_listy_spec = :s AND id_ka_umowy IS NOT NULL", "s", byNumber));
            }
            finally
            {
                lists.MyForm.Dispose();
                Directory.Delete(directory, true);
                EdenHost.Execute("DELETE FROM pl_bpedit WHERE id_pl_listy = :l; DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
        }

        /// <summary>
        /// Runs the action answering its dialogs in turn: the open-file dialog with the path (as Mono's
        /// Open button does), an input box and each message with the next answer (a message with none
        /// left given OK).
        /// </summary>
        private static void Answering(string path, Action action, params string[] answers)
        {
            var queue = new Queue<string>(answers);
            var fill = typeof(EdenPanels).GetMethod("Fill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                        if (dialog is Eden.Src.Gui.Dialogs.MyInputBox)
                        {
                            fill.Invoke(null, new object[] { dialog, queue.Dequeue() });
                        }
                        else if (name != null)
                        {
                            name.Text = path;
                            controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        }
                        else
                        {
                            var answer = queue.Count > 0 ? queue.Dequeue() : "OK";
                            controls.OfType<Button>().First(b => b.Name == answer + "Button" || b.Text == answer).PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
