/*
 * Tests two jobs on panels of the module form MMF1 against rows seeded in the database: an
 * installments check that must complain only when an invoice's installments sum above its amount,
 * and an invoice-lines panel that hides the grid columns named in a stored setting. Each test logs
 * in, seeds rows through Id or EdenHost.Execute, opens its panel with F1AlgorTests.OpenPanel, then
 * inspects EdenHost.Dialogs or the grid model and disposes the form.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's purchase-invoice register jobs (AvZakup), run on their shipped panels of the module form MMF1.</summary>
    [Collection("Eden")]
    public class F1PurchaseTests
    {
        /// <summary>
        /// Appends RETURNING id and converts the single scalar to long, so sql must be one INSERT
        /// yielding one row; the pairs go on to EdenHost.Scalar as parameter names and values.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Zar01termRefusesInstallmentsAboveTheInvoiceAmountOnly()
        {
            F1AlgorTests.LogIn();
            var over = Id("INSERT INTO ks_faz (nr_dowodu, kwota) VALUES ('FZ/TU1', 100)");
            var exact = Id("INSERT INTO ks_faz (nr_dowodu, kwota) VALUES ('FZ/TU2', 100)");
            // Worked sums: "over" (amount 100) gets 60 + 50.01 = 110.01, above its amount; "exact"
            // (amount 100) gets 40 + 60 + 0 = 100, equal to it, which must pass.
            var overLine = Id("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:f, 60)", "f", over);
            EdenHost.Execute("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:f, 50.01), (:e, 40), (:e, 60)", "f", over, "e", exact);
            var exactLine = Id("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:e, 0)", "e", exact);
            // The installments panel, its own check before a save (A09 of its class ZAR01TERM) run on its current line.
            var panel = F1AlgorTests.OpenPanel("MMF1ZAR01TERM", "ZAR01TERM");
            // The lambda returns true and WithAnswers answers "OK", so the message a refusal
            // raises is closed rather than left open.
            Action check = () => EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorAv(9); return true; }, "OK");

            EdenPanels.SelectRow(panel, "id", exactLine);
            // Cleared here so dialogs from logging in or opening the panel are not counted against
            // the check.
            EdenHost.Dialogs.Clear();
            check();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            // No clear is needed before the second check: the first one was just asserted to raise
            // nothing, so a count of 1 is the refusal alone.
            EdenPanels.SelectRow(panel, "id", overLine);
            check();
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Przekraczona kwota faktury. Popraw !!!"), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zar01pozHidesTheColumnsTheSettingLists()
        {
            F1AlgorTests.LogIn();
            // The upsert sets the value whether or not the code already exists; it names two
            // columns, leaving id unlisted.
            EdenHost.Execute("INSERT INTO iksys.parametry (kod, wartosc) VALUES ('UKRYJKOLPOZYCJEFAK', 'id_ks_faz,k_netto') ON CONFLICT (kod) DO UPDATE SET wartosc = EXCLUDED.wartosc");
            try
            {
                // The invoice lines' panel runs its class's A00 as it is built.
                var panel = F1AlgorTests.OpenPanel("MMF1ZAR01POZ", "ZAR01POZ");

                var hidden = panel.Grid.Model.HideCols;
                // id is not in the setting and stays shown; the two listed columns are hidden.
                Assert.Equal("False True True", string.Join(" ", hidden["id"], hidden["id_ks_faz"], hidden["k_netto"]));
                panel.MyForm.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so the setting does not reach other tests.
                EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'UKRYJKOLPOZYCJEFAK'");
            }
        }
    }
}
