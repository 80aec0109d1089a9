/*
 * Checks that a compensation can be posted to the ledger and its posting removed, with each run
 * depending on the state the previous one left. Inside WithOpenMonth, the test creates a fresh
 * document symbol and a party with an 80 receivable and an 80 payable. It then adds an unposted
 * compensation whose two lines match them. F1FR03K is refused first, F1FR03Z then posts and the
 * ledger document is checked, and a second F1FR03Z is refused. Finally F1FR03K removes the
 * posting.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 Finanse on MMF1's compensations FR03: a compensation posted as a ledger document by BFR03Z and its posting removed by BFR03K.</summary>
    [Collection("Eden")]
    public class F1CompensationPostingTests
    {
        /// <summary>
        /// Appends RETURNING id so that the INSERT yields the new row's key as a long; the
        /// name/value pairs are passed on unchanged.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bfr03zPostsTheCompensationOnceAndBfr03kRemovesThePosting()
        {
            F1AlgorTests.LogIn();
            F1ExternalOrderReservationsInvoicesTests.WithOpenMonth(() =>
            {
                // "K" plus five upper-case hex characters of a new Guid (for example "K3F9A1"), so
                // each run gets a symbol that no earlier run left behind.
                var sd = "K" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpperInvariant();
                EdenHost.Execute("INSERT INTO sl_sd (sd, rok, ksiegi, typ_velsavik, opis) VALUES (:sd, 2026, 1, 'D', 'Kompensaty')", "sd", sd);
                var party = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
                // The receivable on 201-7 and the payable on 202-7 are both 80, so the
                // compensation lines offset each other in full.
                EdenHost.Execute("INSERT INTO ks_rozrachunki (id_kontr_perso, konto, nal_zob, nr_dowodu, opera, kwota) VALUES " +
                    "(:p, '201-7', 'N', 'FV/K1', 1, 80), (:p, '202-7', 'Z', 'FZ/K1', 2, 80)", "p", party);
                // ksi false, so the compensation starts unposted and the first F1FR03K is refused.
                var compensation = Id("INSERT INTO ks_kompensata (numer, data, id_kontr_perso1, ksi) VALUES ('K/7', DATE '2026-03-09', :p, false)", "p", party);
                EdenHost.Execute("INSERT INTO ks_kompensata_poz (id_ks_kompensata, nal_zob, nr_dowodu, kwota, id_kontr_perso) VALUES (:k, 'N', 'FV/K1', 80, :p), (:k, 'Z', 'FZ/K1', 80, :p)",
                    "k", compensation, "p", party);
                // The year, ledgers and calendar month March match the compensation's date and the
                // symbol's year, so the posted document is expected as 2026 3.
                var panel = F1AlgorTests.OpenPanel("MMF1FR03", "FR03", ":rok", (short)2026, ":ksiegi", 1, ":rokKal", (short)2026, ":mcKal", (short)3);
                try
                {
                    Assert.Contains("Kompensata nie jest zaksięgowana", M1Shipped.Run(panel, compensation, "F1FR03K", "OK"));
                    // The answers are given in order: Yes to the question, the symbol typed when
                    // asked for one, then OK on the closing message.
                    Assert.Contains("Księgowanie zakończone", M1Shipped.Run(panel, compensation, "F1FR03Z", "Yes", sd, "OK"));
                    // The expected document is the symbol, number K/7, ndowo 1, year and month,
                    // with the payable debited (opera 1, Wn) and the receivable credited; the
                    // filter on k.ksi makes the result null unless the flag was set.
                    Assert.Equal(sd + " K/7 1 2026 3|Wn 202-7 80.00 FZ/K1|Ma 201-7 80.00 FV/K1", EdenHost.Scalar(
                        "SELECT s.sd || ' ' || v.nr_dowodu || ' ' || v.ndowo || ' ' || v.rok || ' ' || v.mc || '|' || (SELECT string_agg(CASE d.opera WHEN 1 THEN 'Wn' ELSE 'Ma' END || ' ' || " +
                        "d.konto || ' ' || d.kwota || ' ' || d.nr_dowodu, '|' ORDER BY d.opera) FROM ks_dekret d WHERE d.id_ks_velsavik = v.id) " +
                        "FROM ks_kompensata k JOIN ks_velsavik v ON v.id = k.id_ks_velsavik JOIN sl_sd s ON s.id = v.id_sl_sd WHERE k.id = :k AND k.ksi", "k", compensation));
                    // The posted document's id is kept so that its removal can be checked after
                    // unposting.
                    var document = EdenHost.Scalar("SELECT id_ks_velsavik FROM ks_kompensata WHERE id = :k", "k", compensation);
                    // Only OK is given, so the refusal must come before any question.
                    Assert.Contains("Kompensata jest już zaksięgowana", M1Shipped.Run(panel, compensation, "F1FR03Z", "OK"));

                    Assert.Contains("Odksięgowanie zakończone", M1Shipped.Run(panel, compensation, "F1FR03K", "OK"));
                    // "false 0" means the flag is cleared, the link is null (otherwise no row and
                    // a null result), and the document row no longer exists.
                    Assert.Equal("false 0", EdenHost.Scalar("SELECT ksi || ' ' || (SELECT count(*) FROM ks_velsavik WHERE id = :d) FROM ks_kompensata WHERE id = :k AND id_ks_velsavik IS NULL",
                        "k", compensation, "d", document));
                }
                finally
                {
                    // Disposed in finally, so the form closes even when an assertion fails.
                    panel.MyForm.Dispose();
                }
                return true;
            });
        }
    }
}
