using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>B1's rates of the daily reports, a staff line's object and an object's execution line by kind entered on their
    /// panels (349a) and read by "Dopisz do meldunków" and the object's report BUDZETOBIEKT9.</summary>
    [Collection("Eden")]
    public class B1DailyReportRatesExecutionLinesEnteredTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Clicks the panel's own strip item with its form active, as PanelAddTests does.</summary>
        private static void Own(MyControlPanel panel, string item, params string[] answers)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.ClickItem((Eden.Src.Gui.IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, item), answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>The day's rates typed on Stawki meldunków dziennych, a staff line's object picked from its list on the daily
        /// report's staff: "Dopisz do meldunków" makes the object's report, its hours priced at the rates entered. A materials
        /// line typed on the Wykonanie - materiały tab below the object's state on Wykonanie planu: BUDZETOBIEKT9 prints it as
        /// the object's execution before the month.</summary>
        [Fact]
        public void TheRatesALinesObjectAndAnExecutionLineEnteredAreReadByTheReportsMakerAndTheObjectsReport()
        {
            EdenHost.Connect();
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, konto, sub1) VALUES (2047, 1, 1, 7, 'Jaz', '403', 'W7') RETURNING id");
            var state = EdenHost.Scalar("INSERT INTO ks_planzsz (rok, mc, ksiegi, wersja, id_sl_obiekt, kw_plan) VALUES (2047, 3, 1, 1, :o, 500) RETURNING id", "o", obj);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Wierzba', 'Ola') RETURNING id");
            var day = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2047-02-10', '1') RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, lporz, klucz, id_ka_perso, stanowisko, praca_nom, nadliczbowe) " +
                "VALUES (:d, 1, :k, :p, 'Operator', '06:00', '02:00') RETURNING id", "d", day, "k", person + "-P", "p", person);

            var rates = B1PanelTests.Open("edenmeldstawki", "MMB1B1MELDSTAWKI", "B1MELDSTAWKI");
            F1LedgerDictionariesRegistersTests.Add(rates, "data", new DateTime(2047, 1, 1), "praca_nom_stawka", 32m, "zlecenie_nom_stawka", 26m, "nadliczbowe_stawka", 48m);
            rates.MyForm.Dispose();

            var days = EdenPanels.OpenModuleTab("MMMODB1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            try
            {
                var staff = M1Shipped.Spec(days, day, "B1DR01MSPEC", "DR01MSPEC");
                EdenPanels.SelectRow(staff, "id", line);
                EdenPanels.WithAnswers(() => { staff.ControlPanelController.BeginEdit(); return true; });
                M1WarehouseReceiptIssueStockTests.PickFromList(staff, "id_sl_obiekt", "2047 7 - Jaz");
                Own(staff, "TBSTDSAVE");
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(staff, "BDR01MSPECD", "Yes", "OK");

                Assert.Contains("Dopisanie zakończone.", Dialogs);
                Assert.Equal("MD 403 W7: Praca 6.0000 32.0000 192.00 | MD 403 W7: Nadliczbowe 2.0000 48.0000 96.00", EdenHost.Scalar(
                    "SELECT string_agg(m.symbol_m || ' ' || m.konto || ' ' || m.sub1 || ': ' || s.rodzaj || ' ' || s.ilosc || ' ' || s.cena0 || ' ' || s.wart0, ' | ' ORDER BY s.id) " +
                    "FROM ks_meldunki m JOIN ks_meldunki_spec s ON s.id_ks_meldunki = m.id WHERE m.id_sl_obiekt = :o", "o", obj));
            }
            finally
            {
                days.MyForm.Dispose();
            }

            // Wykonanie planu opens on the newest version (its strip's max(wersja)): the object's version 1, not one other
            // tests left, whose unset flags hide every tab.
            EdenHost.Execute("DELETE FROM pr_deklaracja WHERE wersja <> 1");
            var summary = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DR01D", "DR01D");
            try
            {
                EdenPanels.SelectRow(summary, "id", state);
                F1LedgerDictionariesRegistersTests.Add(EdenPanels.ShowTab(summary, "DR01DM"), "etap", (short)2, "nazwa", "Cement", "wartosc", 150m);
                Assert.Equal("2047 M Cement 150.00", EdenHost.Scalar("SELECT concat_ws(' ', rok, zrodlo, nazwa, wartosc) FROM ks_plan_w WHERE id_sl_obiekt = :o", "o", obj));
            }
            finally
            {
                summary.MyForm.Dispose();
            }

            var objects = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DS06", "DS06");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(objects, "B1BUDZETOBIEKT9", false, new Dictionary<string, object>
            {
                ["roka"] = 2047, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2047, ["mcKala"] = 3, ["wersja"] = "1",
            });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(new[] { "BUDZETOBIEKT9;p02;Materiał;0;150.00;0.0;150.00;" }, printer.myImage.Spooler[1].Where(l => l.StartsWith("BUDZETOBIEKT9;p02;Materiał")));
            printer.MyForm.Dispose();
            objects.MyForm?.Dispose();
        }
    }
}
