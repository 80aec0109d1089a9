using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's currency turnovers' processing BKF21 (its button on the currency turnover statement F1ZSZW, modulf1.zsz_update_mc_wal).</summary>
    [Collection("Eden")]
    public class F1LedgerCurrencyTurnoverProcessingTests
    {
        [Fact]
        public void Bkf21WorksTheMonthsCurrencyTurnoversOutAnewFromItsPostings()
        {
            F1AlgorTests.LogIn();
            var eur = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('EWK')");
            // May's postings: 400 zł (100 EWK) Wn and 80 (20) Ma on 202-WAL, 120 (30) Ma on 131-WAL, and a zł posting with no currency.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, mc, ksiegi, konto, opera, kwota, kwotaw, id_ks_waluta) VALUES " +
                "(2047, 5, 1, '202-WAL', 1, 400, 100, :w), (2047, 5, 1, '202-WAL', 2, 80, 20, :w), (2047, 5, 1, '131-WAL', 4, 120, 30, :w), (2047, 5, 1, '131-WAL', 1, 55, NULL, NULL)", "w", eur);
            // 202-WAL's statement kept a stale May row, April's row and its opening balance, which stay.
            var z = F1AlgorTests.Id("INSERT INTO ks_zszw (rok, ksiegi, konto, id_ks_waluta) VALUES (2047, 1, '202-WAL', :w)", "w", eur);
            EdenHost.Execute("INSERT INTO ks_zszw_m (id_ks_zszw, mc, rodz, wn, ma, wnw, maw) VALUES (:z, 5, 'M', 999, 0, 999, 0), (:z, 4, 'M', 10, 0, 2, 0), (:z, 0, 'B', 7, 0, 1, 0)", "z", z);
            var panel = F1AlgorTests.OpenPanel("MMF1ZSZW", "F1ZSZW", ":rok", (short)2047, ":mc", (short)5, ":ksiegi", 1, ":rokKal", (short)2047, ":mcKal", (short)5);

            EdenPanels.Click(panel, "F1BKF21", "Yes", "OK");

            Assert.Contains("Przetwarzanie zakończone", string.Join(" | ", EdenHost.Dialogs));
            // Account, month, kind and Wn/Ma in zł and in the currency.
            Assert.Equal("131-WAL:5:M:0.00:120.00:0.00:30.00 202-WAL:0:B:7.00:0.00:1.00:0.00 202-WAL:4:M:10.00:0.00:2.00:0.00 202-WAL:5:M:400.00:80.00:100.00:20.00",
                EdenHost.Scalar("SELECT string_agg(z.konto || ':' || m.mc || ':' || m.rodz || ':' || m.wn || ':' || m.ma || ':' || m.wnw || ':' || m.maw, ' ' ORDER BY z.konto, m.mc) " +
                "FROM ks_zszw z JOIN ks_zszw_m m ON m.id_ks_zszw = z.id WHERE z.rok = 2047 AND z.ksiegi = 1 AND z.id_ks_waluta = :w", "w", eur));
            panel.MyForm.Dispose();
        }
    }
}
