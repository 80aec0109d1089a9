using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Controls.ToolStrip;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A report's parameter grid as a user fills it (a cell clicked, its list opened and an entry clicked, keys
    /// typed) in a panel's report list ("Raporty z parametrami"), and the report run with what was entered.
    /// </summary>
    [Collection("Eden")]
    public class ReportParametersEnteredTests
    {
        private static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        /// <summary>A left click (button down, up) on the value cell of the caption's row, scrolled to first as the wheel does.</summary>
        internal static void ClickCell(MySelectionGrid grid, string caption)
        {
            var row = H1ReportListParametersTests.Row(grid, caption);
            grid.ScrollCellInView(row, 2);
            var cell = grid.ViewLayout.RowColToPoint(row, 2, GridCellSizeKind.VisibleSize);
            var at = (IntPtr)(((cell.Y + 5) << 16) | (cell.X + 5));
            EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; });
        }

        /// <summary>Clicks the row's value cell, opens its list and clicks the entry shown as the text.</summary>
        internal static void Pick(MySelectionGrid grid, string caption, string text)
        {
            ClickCell(grid, caption);
            var cell = (MyGridComboBoxCellRenderer)grid.CurrentCell.Renderer;
            EdenPanels.WithAnswers(() => { grid.CurrentCell.ShowDropDown(); return true; });
            cell.Lb.Dct.GetItem(cell.Lb.Dct.FindStringExact(text, true), out var entry);
            cell.Lb.SelectedIndex = cell.Lb.Dct.IndexOf(entry);
            EdenPanels.WithAnswers(() => { typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cell.Lb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }); return true; });
        }

        /// <summary>Clicks the row's value cell and types the text there (the cell left in its edit).</summary>
        internal static void Type(MySelectionGrid grid, string caption, string text)
        {
            ClickCell(grid, caption);
            EdenPanels.WithAnswers(() => { GridCellTypingTests.TypeKeys(grid, text); return true; });
        }

        /// <summary>What the row's value cell shows as it is clicked: its edit box.</summary>
        private static string Shown(MySelectionGrid grid, string caption)
        {
            ClickCell(grid, caption);
            return grid.CurrentCell.Renderer.ControlText;
        }

        /// <summary>The panel's report list window (its item "Raporty z parametrami" clicked).</summary>
        private static Control ReportList(MyControlPanel panel, string strip = null)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, (strip ?? "TB" + panel.Name) + "RAPLISTA");
            return panel.MyForm.Controls.Find(panel.Name + "_", true).Single();
        }

        /// <summary>P1's report list (Raporty kadrowe) with an employee registered (kind 1) at an address.</summary>
        private static Control HrReportList()
        {
            EdenHost.LogInNewUser("edenrapentered", "Halina Kadrowa", "Rap#2026ortH1", "Firma Kadrowa", "Rzeszów", "DEM", 1);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('H1E-01', 'Zameldowany', 'Jan', 'P') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, kod_pocztowy, poczta, miejscowosc) " +
                             "VALUES (:p, '1', '2020-01-01', 'Polna', '7', '00-001', 'Warszawa', 'Warszawa')", "p", person);
            return ReportList(EdenPanels.OpenModuleTab("MMMODP1", "MMP1RAP", "MMP1RAPKADRY"), "TBMMP1RAP");
        }

        /// <summary>Picks the report (by its name) in the window's list as a user does; returns its parameter grid.</summary>
        private static MySelectionGrid PickReport(Control window, string name)
        {
            var combo = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORT");
            EdenPanels.WithAnswers(() => combo.ComboBox.SelectedIndex = combo.ComboBox.FindStringExact(name));
            EdenPanels.ClickItem(combo);
            return (MySelectionGrid)window.Controls.Find("SelectionGrid", true).Single();
        }

        /// <summary>Runs the picked report by the window's run button; returns its first page.</summary>
        private static string[] Run(Control window)
        {
            EdenPanels.Click(window, "TBRAPRUN");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return ((MyPrinter)window.Controls.Find("PRINTER", true).Single()).myImage.Spooler[1].ToArray();
        }

        [Fact]
        public void AdreskontrolWithTheRegisteredAddressPickedFromItsListListsTheEmployeeUnderItsTitle()
        {
            var window = HrReportList();
            var grid = PickReport(window, "Kontrola adresów zamieszkania");
            // The list shows its entries' texts (its default given as one), hands the report the picked one's key.
            Assert.Equal("Adresu zamieszkania", Shown(grid, "Rodzaj kontroli"));
            Pick(grid, "Rodzaj kontroli", "Adresu zameldowania");
            var page = Run(window);
            Assert.Contains(page, l => l.Contains("Kontrola adresów zameldowania"));
            Assert.Contains(page, l => l.StartsWith("ADRESKONTROL;p01;") && l.Contains(";ZAMELDOWANY JAN;H1E-01;Polna 7"));
            window.FindForm().Dispose();
        }

        [Fact]
        public void ASavedSetPickedWithTheFocusOnACellRestoresThatCellToo()
        {
            var window = HrReportList();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('H1E-02', 'Zestawowy', 'Adam', 'P') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, kod_pocztowy, poczta, miejscowosc) " +
                             "VALUES (:p, '2', '2020-01-01', 'Leśna', '3', '00-002', 'Warszawa', 'Warszawa')", "p", person);
            var grid = PickReport(window, "Kontrola adresów zamieszkania");
            Type(grid, "Numer ewidencyjny", "H1E-02");
            Type(grid, "Nazwisko", "Zestawowy");
            var sets = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORTPARAM");
            sets.Text = "Moj zestaw";
            Run(window);

            PickReport(window, "Kontrola nip, pesel, daty urodzenia i płci");
            grid = PickReport(window, "Kontrola adresów zamieszkania");
            ClickCell(grid, "Numer ewidencyjny");
            EdenPanels.WithAnswers(() => sets.ComboBox.SelectedIndex = sets.ComboBox.FindStringExact("Moj zestaw"));
            EdenPanels.ClickItem(sets);
            Assert.Equal("H1E-02", Shown(grid, "Numer ewidencyjny"));
            Assert.Equal("Zestawowy", Shown(grid, "Nazwisko"));
            Assert.Contains(Run(window), l => l.StartsWith("ADRESKONTROL;p01;1;ZESTAWOWY ADAM;H1E-02;"));
            window.FindForm().Dispose();
        }

        [Fact]
        public void AReportPickedAfterAnotherShowsAndRunsWithItsOwnValues()
        {
            var window = HrReportList();
            var grid = PickReport(window, "Kontrola adresów zamieszkania");
            // A name typed and left in its edit, then another report picked.
            Type(grid, "Nazwisko", "P");
            grid = PickReport(window, "Badania lekarskie");
            Assert.Equal("", Shown(grid, "Nazwisko"));
            Assert.Equal("Wykaz osób bez aktualnych badań", Shown(grid, "Rodzaj raportu"));
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            Run(window);
            Assert.Equal("", Convert.ToString(printer.TabelkaSelekcji.Single(l => Convert.ToString(l[1]) == "Nazwisko")[3]));
            window.FindForm().Dispose();
        }

        [Fact]
        public void Budzetobiekt4WithItsMonthTypedPrintsThePlanOfThatStage()
        {
            var panel = B1PanelTests.Open("edenrapetapb1", "MMB1DS06", "DS06");
            // The object (in the period combos' books, 0) and its state's plan, 8000 for stage (month) 3.
            var hall = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1, sub2, sub3) VALUES (2026, 0, 1, 7, 'Wiata etapowa', 'D1', 'Z1', 'P1') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan) VALUES (2026, 3, 0, 1, :h, 8000)", "h", hall);
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, rodzaj, nazwa, wartosc) VALUES (:h, 3, 'R', 'R1', 'Dekarz', 8000)", "h", hall);
            var window = ReportList(panel);
            var grid = PickReport(window, "Porównanie planu, meldunków i wykonania");
            Pick(grid, "Wersja budżetu ", "1 wersja dla konta 501 ");
            Pick(grid, "Obiekt", "Wersja 1  Obiekt nr 7   Wiata etapowa");
            Type(grid, "Miesiąc ( etap ) ", "3");
            // The stage's plan: before it nothing, in it 8000.
            Assert.Contains("BUDZETOBIEKT4;p01;;;;;;K;0.0;8000.00;8000.00;;", Run(window));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void AReportsOwnDateDefaultsRunAsItsCodeReadsThem()
        {
            // MELDZIEN: its date starting with the calendar year ("~*^" 2026) lists that year's reports only.
            var panel = B1PanelTests.Open("edenrapmeldb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('B1M-01', 'Meldunkowy', 'Olek', 'P') RETURNING id");
            var site = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa) VALUES (2026, 0, 1, 8, 'Budowa meldunkowa') RETURNING id");
            foreach (var day in new[] { "2026-03-05", "2025-03-05" })
            {
                var report = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES (CAST(:d AS date), '1') RETURNING id", "d", day);
                EdenHost.Execute("INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, id_ka_perso, id_sl_obiekt, lporz, klucz) VALUES (:m, :p, :o, 1, '1-P')", "m", report, "p", person, "o", site);
            }
            var window = ReportList(panel);
            PickReport(window, "Meldunki dzienne");
            var page = Run(window);
            Assert.Equal(new[] { "2026-03-05" }, page.Where(l => l.Contains("Meldunkowy Olek")).Select(l => l.Split(';').First(f => f.StartsWith("202"))));
            panel.MyForm.Dispose();

            // EWIDENCJAST (as STKONTA): its disposal date from the year (">=" 2026) as the year's first day.
            panel = S1ReportTests.Open("edenrapewidst", "MMS1TR01", "TR01");
            window = ReportList(panel);
            PickReport(window, "Ewidencja środków trwałych");
            Assert.Contains("EWIDENCJAST;x02;Data likwidacji ;>=;2026-01-01 ;", Run(window));
            panel.MyForm.Dispose();

            // ROZRACHVAT: its calculation date as its script writes today (DataNowS("yyyyMMdd")) reaches its query as a date.
            F1AlgorTests.LogIn();
            panel = F1AlgorTests.OpenPanel("MMF1ROZRACH", "F1ROZRACH");
            window = ReportList(panel);
            PickReport(window, "Zestawienie faktur niezapłaconych");
            Assert.Contains(Run(window), l => l.StartsWith("ROZRACHVAT;STR;Zestawienie faktur niezapłaconych do korekty PD;"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void EachTabsReportListListsThatTabsReports()
        {
            var stores = M1Shipped.Open("edenraptabs", "M1MAGAZYNY");
            var window = ReportList(stores);
            ReportList(M1Shipped.Tab("OCR02"));
            // Back on the stores' tab, its window's list opened.
            Control page = stores;
            while (!(page is TabPage)) page = page.Parent;
            stores.MyForm.TabControl.SelectedTab = (TabPage)page;
            var combo = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORT");
            EdenPanels.WithAnswers(() => { combo.ComboBox.DroppedDown = true; return true; });
            var names = combo.ComboBox.Items.Cast<System.Data.DataRowView>().Select(r => Convert.ToString(r["k"])).ToList();
            EdenPanels.WithAnswers(() => { combo.ComboBox.DroppedDown = false; return true; });
            Assert.Contains("Bilans otwarcia", names);
            Assert.DoesNotContain("Analiza kontrahentów", names);
            stores.MyForm.Dispose();
        }
    }
}
