using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>F1's settings and dictionaries entered on their panels (345) and read by its reports and rules: an analytic's
    /// items and an account's structure printed by the chart's structure print, the next books taking the chart's copy, a
    /// result report's line keeping its definition.</summary>
    [Collection("Eden")]
    public class F1SettingsDictionariesEnteredTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Dodaj on the panel, the cells typed, Zapisz; the panel's form active as the commands want it.</summary>
        private static void Enter(MyControlPanel panel, params (string, object)[] cells)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDADD");
            panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
            foreach (var (column, value) in cells) EdenPanels.ChangeCell(panel, column, value);
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(panel.ControlPanelController.IsEdit, Dialogs());
        }

        /// <summary>The detail panel that the item on the panel's strip opens below it.</summary>
        private static MyControlPanel Detail(MyControlPanel panel, string item, string name)
        {
            EdenPanels.Click(panel, item);
            Application.DoEvents();
            return panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
        }

        /// <summary>The year and books picked from the panel's strip lists (the items shown), its rows read anew.</summary>
        private static void Pick(MyControlPanel panel, short year, short books)
        {
            foreach (var (name, value) in new[] { ("_rok", year), ("_ksiegi", books) })
            {
                var combo = ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, panel.Name + name)).ComboBox;
                combo.SelectedIndex = combo.Items.Cast<object>().Select(combo.GetItemText).ToList().IndexOf(value.ToString());
            }
            panel.ControlPanelController.ReloadData(true);
        }

        /// <summary>An analytic's item entered on Pozycje analityki (below Analityki roku) and the analytic put at the account's first
        /// position on Struktura konta (below Plan kont roku): "Plan kont roku (struktura)" prints the account with the analytic and
        /// its item's code under the structure's prefix.</summary>
        [Fact]
        public void AnAnalyticsItemAndAnAccountsStructureEnteredArePrintedByTheChartsStructure()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2088; DELETE FROM sl_anal WHERE rok = 2088");
            var anal = F1AlgorTests.Id("INSERT INTO sl_anal (analityka, opis, ilosc, rok, ksiegi) VALUES ('KL88', 'Klienci 88', 3, 2088, 1)");
            var account = F1AlgorTests.Id("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil, walutowe, akt_pas, nal_zob, kontr_prac, kontrola) " +
                "VALUES (2088, 1, '202', 'Rozrachunki z dostawcami', false, false, 'P', 'Z', 'K', 7)");
            var analytics = F1AlgorTests.OpenPanel("MMF1KA02", "KA02");
            var chart = F1AlgorTests.OpenPanel("MMF1KA01", "KA01");
            try
            {
                Pick(analytics, 2088, 1);
                EdenPanels.SelectRow(analytics, "id", anal);
                Enter(Detail(analytics, "F1KA02SUB", "KA02SUB"), ("kods", "001"), ("opis", "Alfa 88"));
                Assert.Equal("001 Alfa 88 f", EdenHost.Scalar("SELECT concat_ws(' ', kods, opis, bloka) FROM sl_subanal WHERE id_sl_anal = :a", "a", anal));

                Pick(chart, 2088, 1);
                EdenPanels.SelectRow(chart, "id", account);
                Enter(Detail(chart, "F1KA01STRUK", "KA01STRUK"), ("poz_anal", 1), ("id_sl_anal", anal), ("nr_anal", (short)1), ("pop_anal", "D"));
                EdenPanels.SelectRow(chart, "id", account);

                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(chart, "F1RBKA01DRU5", false);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Equal(new[] { "p04;202;;;;;;Rozrachunki z dostawcami;N;N;P;Z;K;7;", "p03;;xxx;;;;;Klienci 88;;;;;;;", "p03;;D:001;;;;;Alfa 88;;;;;;;" },
                    S1ReportTests.AllLines(printer).Where(l => l.StartsWith("BKA01DRU5;p03;") || l.StartsWith("BKA01DRU5;p04;")).Select(l => l.Substring(10)));
                printer.MyForm.Dispose();
            }
            finally
            {
                analytics.MyForm?.Dispose();
                chart.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM ks_struk_kont WHERE id_ks_plan_kont = :p; DELETE FROM sl_subanal WHERE id_sl_anal = :a", "p", account, "a", anal);
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2088; DELETE FROM sl_anal WHERE rok = 2088");
            }
        }

        /// <summary>The next year's books entered on Słowniki > Księgi: "Przepisz plan kont" on the chart of accounts copies the year's
        /// accounts to them.</summary>
        [Fact]
        public void TheNextBooksEnteredOnKsiegiTakeTheChartsCopy()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM ksiegi WHERE rok IN (1981, 1982); DELETE FROM ks_plan_kont WHERE rok IN (1981, 1982)");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (1981, 1, '130', 'Rachunek bieżący 81')");
            var books = F1AlgorTests.OpenPanel("MMF1KSIEGIROKU", "F1KSIEGIROKU");
            try
            {
                Enter(books, ("rok", (short)1982), ("ksiegi", (short)1), ("data_od", new DateTime(1982, 1, 1)), ("data_do", new DateTime(1982, 12, 31)));
                Assert.Equal("1982 1 1982-01-01 1982-12-31", EdenHost.Scalar("SELECT concat_ws(' ', rok, ksiegi, data_od, data_do) FROM ksiegi WHERE rok = 1982"));

                var chart = F1AlgorTests.OpenPanel("MMF1KF05", "KF05", ":rok", (short)1981, ":ksiegi", (short)1, ":rokM", (short)1981);
                EdenPanels.Click(chart, "F1KF05PRZEPISZ", "Yes", "OK");
                Assert.True(Dialogs().Contains("na rok obrotowy 1982(1) ?"), Dialogs());
                Assert.Equal("130 Rachunek bieżący 81", EdenHost.Scalar("SELECT string_agg(konto || ' ' || opis, '; ') FROM ks_plan_kont WHERE rok = 1982 AND ksiegi = 1"));
            }
            finally
            {
                books.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM ksiegi WHERE rok IN (1981, 1982); DELETE FROM ks_plan_kont WHERE rok IN (1981, 1982)");
            }
        }

        /// <summary>A line entered on a result report's Pozycje raportu (below Definicje raportów wynikowych): the definition is kept
        /// ("Wykasuj najpierw pozycje") until its working lines are gone.</summary>
        [Fact]
        public void AResultReportsLineEnteredKeepsItsDefinition()
        {
            F1AlgorTests.LogIn();
            var definition = F1AlgorTests.Id("INSERT INTO ks_rap_def (ident, tytul) VALUES ('RW-345', 'Wynik 345')");
            var panel = F1AlgorTests.OpenPanel("MMF1KK04", "KK04");
            try
            {
                EdenPanels.SelectRow(panel, "id", definition);
                Enter(Detail(panel, "F1KK04S", "KK04S"), ("kont_synt", "701"), ("opis2", "Przychody"));
                Assert.Equal("RW-345 701 Przychody t", EdenHost.Scalar("SELECT concat_ws(' ', ident, kont_synt, opis2, up_date) FROM ks_rap_poz WHERE ident = 'RW-345' AND nrkop IS NULL"));

                EdenPanels.SelectRow(panel, "id", definition);
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.True(Dialogs().Contains("Wykasuj najpierw pozycje"), Dialogs());
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_rap_def WHERE id = :d", "d", definition)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_rap_poz WHERE ident = 'RW-345'; DELETE FROM ks_rap_def WHERE ident = 'RW-345'");
            }
        }
    }
}
