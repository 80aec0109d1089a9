using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Dialogs;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 006's NBP rates imports (KS04IMP, KS04IMPMC) on the rates' tab, the bank's tables served by the services
    /// stand-in (bin/Services.exe, stubs/Services, its nbp.txt) at the address the shipped eden.cfg gives (NbpUri).
    /// </summary>
    [Collection("Eden")]
    public class F1RatesTests
    {
        /// <summary>
        /// Runs the action while the stand-in keeps the tables given (lines of nbp.txt: type, number, publication date,
        /// code and rate pairs); gives the files asked of it. A table's first position is THB, which the firm keeps no
        /// currency for, as the bank's tables begin with it.
        /// </summary>
        private static List<string> WithTables(Action action, params string[] tables)
        {
            var requests = new List<string>();
            var standIn = ServicesTests.StartStandIn(requests, "nbp.txt", string.Join("\n", tables) + "\n");
            try
            {
                EdenHost.LoadConfig();
                action();
            }
            finally
            {
                standIn.Kill();
            }
            Thread.Sleep(200);
            lock (requests)
            {
                return requests.Where(r => r != null && r.StartsWith("8306 GET /kursy/xml/")).Select(r => r.Split(' ')[2].Substring("/kursy/xml/".Length)).ToList();
            }
        }

        /// <summary>Runs KS04IMP by its item on the rates' tab of the module's form: Yes, table A for the date (number 1), Yes to the
        /// table found, then the answers given to existing rates, OK.</summary>
        private static void Import(DateTime date, string number = "", params string[] overwrite)
        {
            var panel = F1AlgorTests.OpenPanel("MMF1KS04", "KS04S");
            try
            {
                EdenPanels.Click(panel, "F1KS04IMP", new[] { "Yes", "A|@|" + date.ToString("yyyy-MM-dd") + "|@|" + number, "Yes" }.Concat(overwrite).Concat(new[] { "OK" }).ToArray());
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        private static long Currency(string symbol)
        {
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES (:s) RETURNING id", "s", symbol));
        }

        [Fact]
        public void Ks04impWritesTheDaysTableARatesOfTheFirmsCurrencies()
        {
            F1AlgorTests.LogIn();
            var usd = Currency("UXA");
            var day = new DateTime(2026, 12, 11);
            var asked = WithTables(() => Import(day),
                "C 240/C/NBP/2026 2026-12-11 THB 0,1150 UXA 8,8888",
                "A 239/A/NBP/2026 2026-12-10 THB 0,1150 UXA 9,9999",
                "A 240/A/NBP/2026 2026-12-11 THB 0,1150 UXA 3,6512");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Dostępna jest tabela kursów z dnia 2026-12-11") && dialogs.Contains("Import kursu walut zakończony."), dialogs);
            Assert.Contains("a240z261211.xml", asked);
            Assert.Equal("2026-12-11 1 240/A/NBP/2026 3.6512", EdenHost.Scalar(
                "SELECT string_agg(to_char(data_kurs, 'YYYY-MM-DD') || ' ' || nr_tabeli || ' ' || nazwa_kursu || ' ' || kurs, '; ') FROM ks_waluta_kurs WHERE id_ks_waluta = :w", "w", usd));
        }

        [Fact]
        public void Ks04impTakesLastYearsFinalTableForNewYearsDayFromThatYearsIndex()
        {
            F1AlgorTests.LogIn();
            var eur = Currency("EXA");
            var newYear = new DateTime(DateTime.Now.Year, 1, 1);
            var eve = newYear.AddDays(-1);
            var name = "a252z" + eve.ToString("yyMMdd");
            // This year's index has no table of 1 January; last year's has that of 31 December.
            var asked = WithTables(() => Import(newYear),
                "A 251/A/NBP/" + eve.Year + " " + eve.AddDays(-1).ToString("yyyy-MM-dd") + " THB 0,1150 EXA 4,1000",
                "A 252/A/NBP/" + eve.Year + " " + eve.ToString("yyyy-MM-dd") + " THB 0,1150 EXA 4,2187",
                "A 001/A/NBP/" + newYear.Year + " " + newYear.AddDays(1).ToString("yyyy-MM-dd") + " THB 0,1150 EXA 4,3000");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Dostępna jest tabela kursów z dnia " + eve.ToString("yyyy-MM-dd")), dialogs);
            Assert.Equal(new[] { "dir.txt", "dir" + eve.Year + ".txt", name + ".xml" }, asked);
            // The rate is kept under the date asked for, named by the table it came from.
            Assert.Equal(newYear.ToString("yyyy-MM-dd") + " 252/A/NBP/" + eve.Year + " 4.2187", EdenHost.Scalar(
                "SELECT to_char(data_kurs, 'YYYY-MM-DD') || ' ' || nazwa_kursu || ' ' || kurs FROM ks_waluta_kurs WHERE id_ks_waluta = :w", "w", eur));
        }

        [Fact]
        public void Ks04impOverwritesAStoredRateOnlyAfterYes()
        {
            F1AlgorTests.LogIn();
            var chf = Currency("CXA");
            var gbp = Currency("GXA");
            var day = new DateTime(2025, 3, 14);
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, nazwa_kursu, kurs) VALUES (:c, :d, 2, 'stara', 4.1), (:g, :d, 2, 'stara', 5.1), (:c, :d, 1, 'inna', 4.0)",
                "c", chf, "g", gbp, "d", day);
            // Table number 2: CHF's stored rate replaced (Yes), GBP's kept (No).
            WithTables(() => Import(day, "2", "Yes", "No"), "A 052/A/NBP/2025 2025-03-14 THB 0,1150 CXA 4,3622 GXA 5,0115");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Podany kurs już istnieje w tabeli kursów CXA. Poprawić?") && dialogs.Contains("w tabeli kursów GXA. Poprawić?"), dialogs);
            Assert.Equal("CXA 1 inna 4.0000; CXA 2 052/A/NBP/2025 4.3622; GXA 2 stara 5.1000", EdenHost.Scalar(
                "SELECT string_agg(w.symbw || ' ' || k.nr_tabeli || ' ' || k.nazwa_kursu || ' ' || k.kurs, '; ' ORDER BY w.symbw, k.nr_tabeli) " +
                "FROM ks_waluta_kurs k JOIN ks_waluta w ON w.id = k.id_ks_waluta WHERE k.id_ks_waluta IN (:c, :g)", "c", chf, "g", gbp));
        }

        /// <summary>
        /// KS04IMP by its item as a user answers it: Yes, table A picked and the date given, the table number 243 typed over
        /// the field's 1, Yes, OK: every currency of the table is stored under 243, the first one too.
        /// </summary>
        [Fact]
        public void Ks04impStoresEveryCurrencyOfTheTableUnderTheTableNumberTyped()
        {
            F1AlgorTests.LogIn();
            var eur = Currency("EUQ");
            var usd = Currency("USQ");
            var panel = F1AlgorTests.OpenPanel("MMF1KS04", "KS04S");
            var item = (IEdenClickable)EdenPanels.FindItem(panel, "F1KS04IMP");
            var fill = typeof(EdenPanels).GetMethod("Fill", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var answers = new Queue<string>(new[] { "Yes", "A|@|2026-12-17|@|", "Yes", "OK" });
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var answer = answers.Count > 0 ? answers.Dequeue() : "OK";
                        var controls = All(form).ToList();
                        EdenHost.Dialogs.Add(string.Join(" ", controls.OfType<Label>().Select(l => l.Text)));
                        if (form is MyInputBox)
                        {
                            // The number field entered and its 1 selected, as Tab selects it; the keys typed.
                            var number = controls.OfType<MyNCTextBox>().Single();
                            number.Focus();
                            number.SelectAll();
                            GridCellTypingTests.TypeKeys(number, "243");
                            fill.Invoke(null, new object[] { form, answer });
                        }
                        else
                        {
                            controls.OfType<Button>().First(b => b.Name == answer + "Button" || b.Text == answer).PerformClick();
                        }
                    }
                };
                timer.Start();
                WithTables(() => typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar }),
                    "A 243/A/NBP/2026 2026-12-17 EUQ 4,2150 USQ 3,9870");
            }
            panel.MyForm.Dispose();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Import kursu walut zakończony."), dialogs);
            Assert.Equal("EUQ 243 4.2150; USQ 243 3.9870", EdenHost.Scalar(
                "SELECT string_agg(w.symbw || ' ' || k.nr_tabeli || ' ' || k.kurs, '; ' ORDER BY w.symbw) " +
                "FROM ks_waluta_kurs k JOIN ks_waluta w ON w.id = k.id_ks_waluta WHERE k.id_ks_waluta IN (:e, :u)", "e", eur, "u", usd));
        }

        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void Ks04impmcWritesTheRangesTableARatesOfTheFirmsCurrencies()
        {
            F1AlgorTests.LogIn();
            var usd = Currency("UXM");
            var panel = F1AlgorTests.OpenPanel("MMF1KS04", "KS04S");
            // Yes; table A, the one day, table number 240; Yes to the table found; the messages closed.
            var asked = WithTables(() => EdenPanels.Click(panel, "F1KS04IMPMC", "Yes", "A|@|2026-12-11|@|2026-12-11|@|240", "Yes", "OK", "OK", "OK"),
                "C 240/C/NBP/2026 2026-12-11 THB 0,1150 UXM 8,8888",
                "A 240/A/NBP/2026 2026-12-11 THB 0,1150 UXM 3,6512");
            panel.MyForm.Dispose();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Import zakończony."), dialogs);
            Assert.Contains("a240z261211.xml", asked);
            Assert.Equal("2026-12-11 3.6512", EdenHost.Scalar(
                "SELECT string_agg(to_char(data_kurs, 'YYYY-MM-DD') || ' ' || kurs, '; ') FROM ks_waluta_kurs WHERE id_ks_waluta = :w", "w", usd));
        }
    }
}
