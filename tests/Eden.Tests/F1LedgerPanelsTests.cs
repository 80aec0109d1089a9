/*
 * Runs rules and buttons of the ledger panels' tabs against rows each test inserts, then checks
 * the dialogs raised, the routine's Result flag and the stored rows. The cases are: refusing to
 * delete a cash report that a later one follows, showing an invoice's balance from a cash line,
 * and stamping or refusing a VAT declaration. They also cover setting, releasing and honouring the
 * postings lock kept in firma.ksieg_bloka. The lock tests reset that column to NULL before and
 * after, since a leftover lock blocks the documents' panel, as the last test shows.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's ledger panels' own scripts (KR04) and buttons (BKR04FS, KA09OBL), from their shipped tabs.</summary>
    [Collection("Eden")]
    public class F1LedgerPanelsTests
    {
        /// <summary>
        /// Reads Result from the panel's routine runtime; the cast throws if the controller's Algor
        /// is any other type.
        /// </summary>
        private static bool Result(MyControlPanel panel) => ((Eden.Src.AlgorRuntime.AlgorRuntime)panel.ControlPanelController.Algor).Result;

        [Fact]
        public void Kr04RefusesToDeleteACashReportThatALaterReportFollows()
        {
            F1AlgorTests.LogIn();
            var kasa = F1AlgorTests.Id("INSERT INTO sl_kasa (kods) VALUES ('K-DEL')");
            var first = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok, ksiegi, mc) VALUES (:k, 1, 2031, 1, 3)", "k", kasa);
            // A second report of the same desk, in month 4, following the first report's month 3.
            F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok, ksiegi, mc) VALUES (:k, 2, 2031, 1, 4)", "k", kasa);
            var panel = F1AlgorTests.OpenPanel("MMF1KR04", "KR04", ":rok", (short)2031, ":ksiegi", (short)1, ":mc", (short)3);
            EdenPanels.SelectRow(panel, "id", first);
            EdenHost.Dialogs.Clear();

            // The delete item: its rule (A11) runs before the question.
            EdenPanels.Click(panel, "TBSTDDELETE");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Występują już kolejne raporty kasowe"), dialogs);
            // No answers were queued because the rule refuses before any question. Result is false
            // and both reports remain.
            Assert.False(Result(panel));
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_kasa WHERE id_sl_kasa = :k", "k", kasa));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr04fsShowsTheOpenBalanceOfTheCashRowsInvoice()
        {
            F1AlgorTests.LogIn();
            var kasa = F1AlgorTests.Id("INSERT INTO ks_kasa (nr_rap) VALUES (1)");
            var row = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, nr_dowodu, konto, kwota) VALUES (:k, 1, 'FV/FS/1', '201-77', 40)", "k", kasa);
            // Wn: 100 (1) less 10 (3); Ma: 30 (2); the archived row and another invoice's row count for nothing.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (konto, nr_dowodu, opera, kwota, rok_arch) VALUES " +
                "('201-77', 'FV/FS/1', 1, 100, NULL), ('201-77', 'FV/FS/1', 2, 30, NULL), ('201-77', 'FV/FS/1', 3, 10, NULL), " +
                "('201-77', 'FV/FS/1', 1, 500, 2020), ('201-77', 'FV/FS/2', 1, 700, NULL)");
            var panel = F1LedgerDocumentsStatementsTests.CashReportLines(kasa);
            EdenPanels.SelectRow(panel, "id", row);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "F1KR04RAPFS", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Expected figures: Wn is 90 (100 less 10), Ma is 30, and Saldo is 60 (90 less 30). No
            // '$$' may be left in the text.
            Assert.True(dialogs.Contains("Saldo faktury") && dialogs.Contains("Wn=") && dialogs.Contains("90") && dialogs.Contains("Ma=") && dialogs.Contains("Saldo=")
                && dialogs.Contains("60") && !dialogs.Contains("$$"), dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ka09oblStampsAnActiveDeclarationAndRefusesASentOne()
        {
            F1AlgorTests.LogIn();
            // An unlocked declaration version that both rows below refer to.
            EdenHost.Execute("INSERT INTO ks_vat7_dek (wersja, blokada) VALUES (9710, false)");
            var active = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES (9710, 2031, 2, 'W')");
            var sent = F1AlgorTests.Id("INSERT INTO ks_vat7 (wersja, rok, mc, status) VALUES (9710, 2031, 1, 'S')");
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09", ":rok", (short)2031, ":ksiegi", (short)1);

            EdenPanels.SelectRow(panel, "id", active);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1KA09OBL");
            // A non-null d_oblicz on the active row is the stamp the button sets.
            Assert.True(1L.Equals(EdenHost.Scalar("SELECT count(*) FROM ks_vat7 WHERE id = :id AND d_oblicz IS NOT NULL", "id", active)), string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", sent);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            // 'OK' acknowledges the sent-status refusal, and d_oblicz stays NULL on that row.
            EdenPanels.Click(panel, "F1KA09OBL", "OK");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Deklaracja posiada status wysłanej"), dialogs);
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_vat7 WHERE id = :id AND d_oblicz IS NOT NULL", "id", sent));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkf12LocksThePostingsForTheUserAndRefusesAnotherUsersFreshLock()
        {
            F1AlgorTests.LogIn();
            // Starts with no lock, so the first click sets one rather than releasing it.
            EdenHost.Execute("UPDATE firma SET ksieg_bloka = NULL");
            try
            {
                // The month chosen on the module's form; Yes to the lock, then Yes to its release by the same user.
                var form = F1AlgorTests.OpenForm(":rokKal", (short)2031, ":mcKal", (short)4);
                EdenPanels.Click(form, "MMF1KF12", "Yes");
                var lockText = (string)EdenHost.Scalar("SELECT ksieg_bloka FROM firma");
                // The lock text holds the year and month, then the month, day, hour and minute it
                // was set, then the user's name. That is seven comma-separated parts, the same
                // format as the other user's lock built below.
                Assert.True(lockText != null && lockText.StartsWith("2031,4,") && lockText.EndsWith(",Ewa Księgowa") && lockText.Split(',').Length == 7,
                    lockText + " | " + string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy chcesz zablokować księgowanie do 2031.4"));

                EdenHost.Dialogs.Clear();
                // The same user clicking again is asked to release the lock, and 'Yes' clears it.
                EdenPanels.Click(form, "MMF1KF12", "Yes");
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy chcesz odblokować księgowanie do 2031.4"));
                Assert.Equal(true, EdenHost.Scalar("SELECT bool_and(ksieg_bloka IS NULL) FROM firma"));

                // Another user's lock set a minute ago stays, with who set it.
                EdenHost.Execute("UPDATE firma SET ksieg_bloka = '2031,4,' || to_char(now() - interval '1 minute', 'FMMM,FMDD,FMHH24,FMMI') || ',Jan Inny'");
                EdenHost.Dialogs.Clear();
                // Only 'OK' is queued: the user is told who holds the lock and the stored text is
                // left unchanged.
                EdenPanels.Click(form, "MMF1KF12", "OK");
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Blokada dekretacji ustanowiona jest przez Jan Inny"));
                Assert.EndsWith(",Jan Inny", (string)EdenHost.Scalar("SELECT ksieg_bloka FROM firma"));
                form.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE firma SET ksieg_bloka = NULL");
            }
        }

        [Fact]
        public void AnotherUsersFreshPostingsLockBlocksTheLedgerOfAnEarlierYearsLaterMonth()
        {
            F1AlgorTests.LogIn();
            // Another user's lock up to month 4, one minute old, set before the form opens.
            EdenHost.Execute("UPDATE firma SET ksieg_bloka = '2031,4,' || to_char(now() - interval '1 minute', 'FMMM,FMDD,FMHH24,FMMI') || ',Jan Inny'");
            try
            {
                // Postings locked up to 2031.4 lock September 2030 too: the documents' tab tells who holds it and stays blocked.
                var form = F1AlgorTests.OpenForm(":rokKal", (short)2030, ":mcKal", (short)9);
                var documents = EdenPanels.OpenTab(form, "MMF1KR01", "KR01");
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Formatka jest zablokowana przez Jan Inny"));
                // Blokada stays true, so the documents' panel remains locked after the message.
                Assert.True(documents.ControlPanelController.ControlPanelLockController.Blokada);
                form.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE firma SET ksieg_bloka = NULL");
            }
        }
    }
}
