/*
 * Checks two actions on the FR03 panel: adding the party's open transactions to a compensation
 * (F1FR03D) and pairing both sides (F1FR03P). The party has FV/1 (100 charged, 30 paid, so 70
 * open), FV/2 (50 open), FV/3 (fully paid), the payable FZ/9 (90), an archived FV/0 and another
 * party's FV/7. A posted compensation is refused. An open one receives only the open, unarchived
 * items of its own party, and a second run adds nothing. Pairing then cuts the larger side down to
 * the smaller side's total.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's compensations FR03: the parties' open transactions added by BFR03D and both sides paired to the amount offset by BFR03P (Finanse).</summary>
    [Collection("Eden")]
    public class F1CompensationTransactionsTests
    {
        /// <summary>
        /// Appends RETURNING id and converts the new row's key to long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// The compensation's lines as "kind number amount" joined by '|' in a fixed order; with no
        /// lines the aggregate is null, which Convert.ToString turns into "".
        /// </summary>
        private static string Lines(long compensation) => Convert.ToString(EdenHost.Scalar("SELECT string_agg(nal_zob || ' ' || nr_dowodu || ' ' || kwota, '|' ORDER BY nal_zob, nr_dowodu) " +
            "FROM ks_kompensata_poz WHERE id_ks_kompensata = :k", "k", compensation));

        [Fact]
        public void Bfr03dAddsTheOpenTransactionsOnceAndBfr03pPairsBothSidesToTheAmount()
        {
            F1AlgorTests.LogIn();
            var party = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var other = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            // A receivable partly paid, one open, one paid; a payable; an archived receivable; another party's.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (id_kontr_perso, konto, nal_zob, nr_dowodu, d_dowodu, term_p, opera, kwota, rok_arch) VALUES " +
                "(:p, '201', 'N', 'FV/1', '2026-01-10', '2026-01-24', 1, 100, NULL), (:p, '201', 'N', 'FV/1', '2026-01-20', NULL, 2, 30, NULL), " +
                "(:p, '201', 'N', 'FV/2', '2026-02-01', '2026-02-10', 1, 50, NULL), (:p, '201', 'N', 'FV/3', '2026-02-02', '2026-02-12', 1, 20, NULL), " +
                "(:p, '201', 'N', 'FV/3', '2026-02-05', NULL, 2, 20, NULL), (:p, '202', 'Z', 'FZ/9', '2026-01-15', '2026-01-31', 2, 90, NULL), " +
                "(:p, '201', 'N', 'FV/0', '2025-12-01', '2025-12-15', 1, 40, 2025), (:o, '201', 'N', 'FV/7', '2026-01-01', '2026-01-15', 1, 60, NULL)", "p", party, "o", other);
            // Marked as posted, so F1FR03D must refuse it with exactly one message and add no
            // lines.
            var posted = Id("INSERT INTO ks_kompensata (numer, id_kontr_perso1, ksi) VALUES ('K/ZAKS/2', :p, true)", "p", party);
            var open = Id("INSERT INTO ks_kompensata (numer, id_kontr_perso1) VALUES ('K/OTW/2', :p)", "p", party);
            var panel = F1AlgorTests.OpenPanel("MMF1FR03", "FR03");

            EdenPanels.SelectRow(panel, "id", posted);
            EdenPanels.Click(panel, "F1FR03D", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Kompensata zaksięgowana nie można przeliczać"), Dialogs());
            Assert.Equal("", Lines(posted));

            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            // Yes to the question, then OK; the second of the two dialogs is the completion
            // message.
            EdenPanels.Click(panel, "F1FR03D", "Yes", "OK");
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Dopisanie zakończone"), Dialogs());
            // The same run again leaves the lines as they were, so already added items are not
            // duplicated.
            EdenPanels.Click(panel, "F1FR03D", "Yes", "OK");
            Assert.Equal("N FV/1 70.00|N FV/2 50.00|Z FZ/9 90.00", Lines(open));

            // The amount proposed (the payables' 90, the smaller side) taken as it is.
            EdenHost.Dialogs.Clear();
            // Yes, then an empty answer that keeps the proposed amount, then OK.
            EdenPanels.Click(panel, "F1FR03P", "Yes", "", "OK");
            Assert.True(EdenHost.Dialogs.Count == 3 && EdenHost.Dialogs[2].Contains("Parowanie zakończone"), Dialogs());
            // The receivables (70 + 50 = 120) are cut to the payables' 90: FV/1 keeps 70 and FV/2
            // drops to 20, giving 70 + 20 = 90.
            Assert.Equal("N FV/1 70.00|N FV/2 20.00|Z FZ/9 90.00", Lines(open));
            panel.MyForm.Dispose();
        }
    }
}
