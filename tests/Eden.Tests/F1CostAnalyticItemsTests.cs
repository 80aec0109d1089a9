/*
 * Checks two actions from KA08's tool strip. BKA08PRZE copies the year's analytic items to the
 * next year. It refuses when the next year already has items, and it refuses a year before the F1
 * module's calendar year. The PLANPK print lists only the rows of the year KA08 shows. OfYear
 * opens KA08 on a year, selects the same year on its strip combo, reloads the data and clears the
 * dialogs, so each step sees only its own messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The cost accounts' analytic items KA08 (Słowniki): part 006's copy to the next year BKA08PRZE and part 015's print PLANPK, each from its item on KA08's tool strip.</summary>
    [Collection("Eden")]
    public class F1CostAnalyticItemsTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        private static MyControlPanel OfYear(int year)
        {
            // The panel gets :rok, but the combo value is set and the data reloaded as well so
            // that the grid shows that year's rows.
            var panel = F1AlgorTests.OpenPanel("MMF1KA08", "KA08", ":rok", (short)year);
            var combo = (ToolStripComboBox)EdenPanels.FindItem(panel, "KA08_rok");
            combo.ComboBox.SelectedValue = year;
            panel.ControlPanelController.ReloadData(true);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Bka08przeCopiesTheYearsItemsToTheNextYearOnceAndNeverFromAYearBeforeTheModules()
        {
            F1AlgorTests.LogIn();
            // Adds an F1 module row with calendar 2026/3 only when none exists; otherwise the
            // existing row's year is used below.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'F1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'F1')");
            // Clears the test years left by earlier runs before the items are inserted.
            EdenHost.Execute("DELETE FROM ks_plan_pk WHERE rok BETWEEN 2091 AND 2092");
            var item = F1AlgorTests.Id("INSERT INTO ks_plan_pk (rok, konto, pk1, opis, par1, par2, konto_from) VALUES (2091, '501', '01', 'Materiały', true, false, '490')");
            EdenHost.Execute("INSERT INTO ks_plan_pk (rok, konto, pk1, opis, par1, par2) VALUES (2091, '502', '02', 'Energia', false, true)");
            // The year before the module's calendar year, for which copying must be refused.
            var before = Convert.ToInt32(EdenHost.Scalar("SELECT rok_kal - 1 FROM iksys.moduly WHERE modul = 'F1' LIMIT 1"));
            EdenHost.Execute("INSERT INTO ks_plan_pk (rok, konto, pk1, opis) VALUES (:r, '509', '09', 'Archiwalne')", "r", before);

            var items = OfYear(2091);
            // Only the two 2091 rows are shown; the row of the earlier year is not.
            Assert.Equal(2, items.ControlPanelController.Count);
            EdenPanels.SelectRow(items, "id", item);
            EdenPanels.Click(items, "F1BKA08PRZE", "Yes", "OK");
            Assert.Contains("Przepisanie kont nowy rok zostało wykonane.", Dialogs());
            // The copied booleans show as t/f, and a missing konto_from shows as '-', so each
            // field's copy is checked, including the 502 row's missing konto_from.
            Assert.Equal("501 01 Materiały t f 490; 502 02 Energia f t -", EdenHost.Scalar("SELECT string_agg(concat_ws(' ', konto, pk1, opis, par1, par2, coalesce(konto_from, '-')), '; ' ORDER BY konto) FROM ks_plan_pk WHERE rok = 2092"));

            // The next year has items now: nothing is copied again.
            EdenHost.Dialogs.Clear();
            // A second run finds 2092 already filled: it reports that and the count stays at 2.
            EdenPanels.Click(items, "F1BKA08PRZE", "Yes", "OK");
            Assert.Contains("Przepisanie nie zostało wykonane - na nowym roku są już zapisy.", Dialogs());
            Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_plan_pk WHERE rok = 2092")));

            // A year before the module's calendar year is refused before anything is asked.
            items.MyForm.Dispose();
            var old = OfYear(before);
            EdenPanels.SelectRow(old, "konto", "509");
            // Only OK is given, so the refusal must come before the confirmation question.
            EdenPanels.Click(old, "F1BKA08PRZE", "OK");
            Assert.Equal("Księgowość: \nW archiwalnych latach nie można przepisywać.", Dialogs());
            // Nothing appears in the year after the archived one.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_plan_pk WHERE rok = :r + 1 AND konto = '509'", "r", before)));
            EdenHost.Execute("DELETE FROM ks_plan_pk WHERE rok BETWEEN 2091 AND 2092 OR konto = '509'");
            old.MyForm.Dispose();
        }

        [Fact]
        public void PlanpkPrintsTheItemsOfTheYearKa08Shows()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM ks_plan_pk WHERE rok = 2093");
            // The 2094 row must not appear in the print of 2093.
            EdenHost.Execute("INSERT INTO ks_plan_pk (rok, konto, pk1, opis, par1, par2, konto_from) VALUES (2093, '520', '01', 'Płace', true, false, '490'), (2093, '521', '02', 'Narzuty', false, true, NULL), " +
                "(2094, '529', '03', 'Inny rok', true, true, NULL)");

            var panel = OfYear(2093);
            var printer = EdenPanels.RunReportItem(panel, "F1RPLANPK", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // Account, item, description, fixed or variable, dependent or not, the account carried over.
            Assert.Equal(new[] { "520;01;Płace;Tak;Nie;490;", "521;02;Narzuty;Nie;Tak;;" }, printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("PLANPK;p01;")).Select(l => l.Substring(11)));
            EdenHost.Execute("DELETE FROM ks_plan_pk WHERE rok IN (2093, 2094)");
            printer.MyForm.Dispose();
        }
    }
}
