using System;
using System.Linq;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 004's panel-bound budgeting jobs, run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class B1PanelTests
    {
        [Fact]
        public void Bdr01bcopyCopiesTheChosenPlanDocumentsToTheNextMonth()
        {
            EdenHost.Connect();
            var chosen = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, tytul, kwota) VALUES (2026, 6, 'Plan czerwiec', 150.50) RETURNING id");
            EdenHost.Execute("INSERT INTO budzet.plan_dok (rok, mc, tytul, kwota) VALUES (2026, 6, 'Inny plan', 80)");
            var panel = P1PanelTests.OpenPanel("edenbdrb1", "DR01B", "id, rok, mc, tytul", "budzet.plan_dok", "id", "id", "rok", "mc", "tytul");
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)6);
            EdenPanels.SelectRow(panel, "id", chosen);
            // The row chosen as a click on its row header chooses it.
            panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            EdenHost.Dialogs.Clear();

            // Yes to the question; the proposed year and month (2026, 7) kept; the message closed.
            EdenPanels.RunAlgor(panel, "BDR01BCOPY", 0, "Yes", "", "", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy przekopiować wybrane dokumenty planu ?") && dialogs.Contains("Przekopiowano dokumentów: 1"), dialogs);
            Assert.Equal("2026/7 Plan czerwiec 150.50", EdenHost.Scalar("SELECT string_agg(rok || '/' || mc || ' ' || tytul || ' ' || kwota, ' | ') FROM budzet.plan_dok WHERE (rok, mc) <> (2026, 6)"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ds06RefusesToDeleteABudgetObjectThatPlanDocumentLinesStillUse()
        {
            EdenHost.Connect();
            var used = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, blokada) VALUES (2026, 3, 1, 'Hala', false) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plandow_poz (id_sl_obiekt) VALUES (:id)", "id", used);
            var panel = P1PanelTests.OpenPanel("edends06b1", "DS06", "id, pozycja, nazwa, blokada", "sl_obiekt", "id", "id", "pozycja", "nazwa", "blokada");
            EdenPanels.SelectRow(panel, "id", used);
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "DS06", 11);

            // The delete is refused (result false) with the plan documents' reason, not the plan's or the reports'.
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("pozycje w") && dialogs.Contains("dokumentach planu z tym obiektem") && !dialogs.Contains("RMPK"), dialogs);
            Assert.False(((Eden.Src.AlgorRuntime.AlgorRuntime)panel.ControlPanelController.Algor).Result);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void CombosubShowsTheSubColumnsTheVariantGivesAnAnalyticTitledByIt()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO ks_wariant_kont (rok, modul, wariant, mapping_name, nazwa, analityki, opis, lp) VALUES " +
                "(2026, 'P', '7', 'sub1', 'Wydział', 'WYD', NULL, 1), (2026, 'P', '7', 'sub2', 'Nieużywana', NULL, NULL, 2), (2026, 'P', '7', 'sub3', 'Zadanie', 'ZAD', NULL, 3)");
            var panel = P1PanelTests.OpenPanel("edencombob1", "DS06C", "id, sub1, sub2, sub3, sub4", "sl_obiekt", "id", "id", "sub1", "sub2", "sub3", "sub4");
            var runtime = panel.ControlPanelController.Algor;
            runtime.DodajZmienna("my_modul", "P");
            runtime.DodajZmienna("Wersja_RK", new object[] { "7", (short)2026, (short)0 });
            runtime.DodajZmienna("subGrid", false);
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "COMBOSUB", 0);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var hidden = panel.Grid.Model.HideCols;
            Assert.Equal(new[] { "sub1:False", "sub2:True", "sub3:False", "sub4:True" }, new[] { "sub1", "sub2", "sub3", "sub4" }.Select(c => c + ":" + hidden[c]));
            Assert.Equal("Wydział Zadanie", panel.Grid.GridBoundColumns["sub1"].HeaderText + " " + panel.Grid.GridBoundColumns["sub3"].HeaderText);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01bsmQuantityRuleSetsTheLinesValueToPriceTimesQuantityRounded()
        {
            EdenHost.Connect();
            var line = EdenHost.Scalar("INSERT INTO budzet.plan_poz (cena, ilosc, wartosc) VALUES (12.345, 3, 0) RETURNING id");
            var panel = P1PanelTests.OpenPanel("edendr01b1", "DR01BSM", "id, cena, ilosc, wartosc", "budzet.plan_poz", "id", "id", "cena", "ilosc", "wartosc");
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            // The material tab's quantity field changed: its rule passes to DR01BSR_ilosc.
            EdenPanels.RunAlgor(panel, "DR01BSM_ilosc", 3);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(37.04m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("wartosc")));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KprzegmaszPrintsTheInspectionCardOfTheChosenInspectionWithItsChecksInOrder()
        {
            EdenHost.Connect();
            var device = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('WX 1234', 'Koparka JCB') RETURNING id");
            var chosen = EdenHost.Scalar("INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES (:d, 'S', '2024-05-04') RETURNING id", "d", device);
            var other = EdenHost.Scalar("INSERT INTO zallelor_ubezpieczenia (id_zallelor_slurz, rodzaj, data_od) VALUES (:d, 'S', '2023-05-04') RETURNING id", "d", device);
            EdenHost.Execute("INSERT INTO zallelor_ubezpieczenia_spec (id_zallelor_ubezpieczenia, lporz, parametry, opis, data_b, osoba_b) VALUES " +
                "(:c, 2, 'Hamulce sprawne', 'Sprawne', '2024-05-04', 'Jan Mechanik'), (:c, 1, 'Ciśnienie 200 bar', '195 bar', '2024-05-04', 'Jan Mechanik'), (:o, 1, 'Stary przegląd', 'x', '2023-05-04', 'Ktoś')",
                "c", chosen, "o", other);
            // Inspections of past years (LORVODEX01's test carries 2026's over).
            var panel = P1PanelTests.OpenPanel("edensitb1", "SIT", "id, id_zallelor_slurz, data_od", "zallelor_ubezpieczenia", "id", "id", "id_zallelor_slurz", "data_od");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReport(panel, "KPRZEGMASZ");

            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("KPRZEGMASZ;STR;Koparka JCB;Verdana;12;1;0;0;0;60;45;0;", lines);
            Assert.Contains(lines, line => line.StartsWith("KPRZEGMASZ;STR;WX 1234;"));
            Assert.Contains("KPRZEGMASZ;p21;Lp.;Parametry zgodnie z;Parametry stwierdzone;Data;Osoba;", lines);
            // The chosen inspection's checks only, in lporz order (lporz, parameters, found, person).
            Assert.Equal(new[] { "1;Ciśnienie 200 bar;195 bar;Jan Mechanik", "2;Hamulce sprawne;Sprawne;Jan Mechanik" },
                lines.Where(line => line.StartsWith("KPRZEGMASZ;p01;")).Select(line => line.Split(';')).Select(f => string.Join(";", f[2], f[3], f[4], f[6])));
            Assert.All(lines.Where(line => line.StartsWith("KPRZEGMASZ;p01;")), line => Assert.Contains("2024-05-04", line));
            printer.MyForm.Dispose();
        }
    }
}
