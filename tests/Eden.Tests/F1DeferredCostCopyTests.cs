using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's BKR01RMKCOPY: a deferred cost's definition copied with new instalments, from its item on KR01RMK's tool strip.</summary>
    [Collection("Eden")]
    public class F1DeferredCostCopyTests
    {
        [Fact]
        public void Bkr01rmkcopyCopiesTheDefinitionWithTheAmountInstalmentsAndStartAskedFor()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, wartosc, opis) SELECT 'ROK', '2072', '2072' WHERE NOT EXISTS (SELECT 1 FROM iksys.sl_literalny WHERE kods = 'ROK' AND wartosc = '2072')");
            var cost = F1AlgorTests.Id("INSERT INTO ks_rozlokres_def (opis, konto, kwota_start, liczba_rat, kwota_rat, mckal_start, rokkal_start, mckal_end, rokkal_end) " +
                "VALUES ('Ubezpieczenie RMKCOPY', '640', 600, 6, 100, 1, 2071, 6, 2071)");
            var panel = F1AlgorTests.OpenPanel("MMF1KR01RMK", "KR01RMK");
            EdenPanels.SelectRow(panel, "id", cost);

            EdenPanels.Click(panel, "F1BKR01RMKCOPY", "Yes", "1200|@|12|@|listopad|@|2072|@|1");

            Assert.Contains("Czy skopiować zaznaczone rekordy ?", string.Join(" | ", EdenHost.Dialogs));
            // The copy: account, amount, instalments and each one's amount, first month and year, frequency, no end yet.
            Assert.Equal("640 1200.00 12 100.00 11 2072 1 - -", EdenHost.Scalar("SELECT concat_ws(' ', konto, kwota_start, liczba_rat, round(kwota_rat, 2), mckal_start, rokkal_start, tryb_odpisow, " +
                "coalesce(mckal_end::text, '-'), coalesce(rokkal_end::text, '-')) FROM ks_rozlokres_def WHERE opis = 'Ubezpieczenie RMKCOPY' AND id <> :c", "c", cost));
            panel.MyForm.Dispose();
        }
    }
}
