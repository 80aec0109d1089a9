/*
 * Covers two F1 panels opened from their menu items. The first test inserts rate rows in
 * ks_ods_ust and ks_ods_bud, opens FP07 and draws its rate table. It then computes interest for
 * three kinds and reads the results from the picture box's text labels. The second test sets up a
 * locked VAT declaration version with one declaration and one document of its month. It checks
 * that KA09OBL refuses while the document's status is 1 or 2 and stamps d_oblicz once it is 3.
 * Each finally block deletes the inserted rows.
 */
using System;
using System.Linq;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's interest calculator FP07 with BFP07O (iksys.kwoods) and the month's document check of part 006's KA09OBL (iksys.ks_koszt_statystyki), from their shipped tabs and items.</summary>
    [Collection("Eden")]
    public class F1InterestCalculatorCostStatisticsTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Takes text labels only, trimmed, with commas turned to dots, so amounts compare the same
        /// whichever decimal separator the drawing used.
        /// </summary>
        private static string[] Drawn(MyControlPanel panel) => panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => Convert.ToString(p.TextLabel).Trim().Replace(',', '.')).ToArray();

        [Fact]
        public void Bfp07oDrawsTheDaysAndTheInterestAtTheRatesInForceAndRefusesEcbWithoutACurrency()
        {
            F1AlgorTests.LogIn();
            // Two statutory rates, the second taking over halfway through the year, so the span
            // chosen below crosses a rate change.
            EdenHost.Execute("INSERT INTO ks_ods_ust (data, procent) VALUES ('2090-01-01', 10), ('2090-07-01', 20)");
            EdenHost.Execute("INSERT INTO ks_ods_bud (data, procent) VALUES ('2090-01-01', 36.5)");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1FP07", "FP07");
                EdenPanels.Click(panel, "F1FP07");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Contains("2090.07.01", Drawn(panel));
                ControlPanelHelper.SetValue(panel, "kwota", "1000");
                // The span from data_od to data_do counts 61 days: 30 before the second rate
                // starts and 31 after it.
                ControlPanelHelper.SetValue(panel, "data_od", "2090-06-01");
                ControlPanelHelper.SetValue(panel, "data_do", "2090-08-01");

                // Statutory: 30 days at 10% and 31 at 20% of 1000 (8.22 + 16.99).
                ControlPanelHelper.SetValue(panel, "rodzaj", "Ustawowe");
                EdenPanels.Click(panel, "F1BFP07O");
                Assert.True(Drawn(panel).Contains("61") && Drawn(panel).Contains("25.21"), Dialogs() + " | " + string.Join(" ", Drawn(panel)));

                // Budget: 61 days at 36.5%.
                ControlPanelHelper.SetValue(panel, "rodzaj", "Budżetowe");
                EdenPanels.Click(panel, "F1BFP07O");
                // At 36.5% a day on 1000 is worth 1000 × 0.365 / 365 = 1.00, so 61 days give
                // 61.00.
                Assert.Contains("61.00", Drawn(panel));

                // ECB rates need a currency's symbol.
                ControlPanelHelper.SetValue(panel, "rodzaj", "EBC");
                EdenHost.Dialogs.Clear();
                // The OK answers the refusal; symbw is never given a value in this test.
                EdenPanels.Click(panel, "F1BFP07O", "OK");
                Assert.True(Dialogs().Contains("Brak symbolu waluty."), Dialogs());
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_ods_ust WHERE data >= '2090-01-01'");
                EdenHost.Execute("DELETE FROM ks_ods_bud WHERE data >= '2090-01-01'");
            }
        }

        [Fact]
        public void Ka09oblRefusesAMonthWithDocumentsNotAgreeingOrEmptyWhenTheDeclarationIsLocked()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ks_vat7_dek (wersja, blokada) VALUES (9760, true)");
            var decl = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES (9760, 2087, 5, 'W')");
            var doc = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, mc, ksiegi, status) VALUES (2087, 5, 1, 1)");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09", ":rok", (short)2087, ":ksiegi", (short)1);
                EdenPanels.SelectRow(panel, "id", decl);
                panel.MyForm.RegexSaveAllIdFields(panel);
                // Counts 1 once KA09OBL has stamped d_oblicz on the declaration, and 0 before
                // that.
                object stamped() => EdenHost.Scalar("SELECT count(*) FROM ks_vat7 WHERE id = :id AND d_oblicz IS NOT NULL", "id", decl);

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KA09OBL", "OK");
                // Document status 1 gives this refusal and status 2 the next one. Only status 3
                // lets the click stamp, with no dialog answer scripted.
                Assert.True(Dialogs().Contains("Występują dowody niezgodne"), Dialogs());
                Assert.Equal(0L, stamped());

                EdenHost.Execute("UPDATE ks_velsavik SET status = 2 WHERE id = :id", "id", doc);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KA09OBL", "OK");
                Assert.True(Dialogs().Contains("Występują dowody puste"), Dialogs());
                Assert.Equal(0L, stamped());

                EdenHost.Execute("UPDATE ks_velsavik SET status = 3 WHERE id = :id", "id", doc);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KA09OBL");
                Assert.True(1L.Equals(stamped()), Dialogs());
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :id", "id", doc);
                EdenHost.Execute("DELETE FROM ks_vat7 WHERE id = :id", "id", decl);
                EdenHost.Execute("DELETE FROM ks_vat7_dek WHERE wersja = '9760'");
            }
        }
    }
}
