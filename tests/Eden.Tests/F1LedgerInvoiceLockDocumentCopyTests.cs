/*
 * The tests drive two ledger panels through EdenHost and F1AlgorTests. Each one seeds rows with
 * SQL, sets panel fields, clicks an item with queued dialog answers and reads the database back to
 * check the effect. The KA24 test sets the test user's second password first, because the lock and
 * unlock items ask for it, and clears it again in a finally block. The KF11 test deletes all 2082
 * and 2083 documents and postings before seeding, so its count and its single-row query see only
 * its own rows.
 */
using System;
using System.Linq;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's instruction panels KA24 (the sales invoices' lock and unlock, BKA24B/BKA24O) and KF11 (the ledger documents' copy, BKF11O), from their shipped tabs and items.</summary>
    [Collection("Eden")]
    public class F1LedgerInvoiceLockDocumentCopyTests
    {
        /// <summary>
        /// Joins every dialog text EdenHost recorded with " | ", passed as the failure message so
        /// that a broken assertion shows what was asked.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Ka24LocksAndUnlocksTheChosenSalesInvoicesOfTheMonthBehindTheSecondPassword()
        {
            F1AlgorTests.LogIn();
            // This is the password the lock and unlock items check, and "zle" below must differ
            // from it to be refused.
            EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = 'drugie' WHERE user_name = 'edenf1'");
            try
            {
                var reg = F1AlgorTests.Id("INSERT INTO mg_rejestry (rejestr, nazwa) VALUES ('FB24', 'Sprzedaż KA24')");
                var other = F1AlgorTests.Id("INSERT INTO mg_rejestry (rejestr, nazwa) VALUES ('FC24', 'Inna sprzedaż')");
                // Removes earlier runs' 2081 invoices so that locked() sees only the five rows
                // seeded next.
                EdenHost.Execute("DELETE FROM mg_sprzedaz WHERE rok_kal = 2081");
                // Numbers 1 to 3 of FB24 in March, number 2 of FC24 in March and number 2 of FB24
                // in April: the expected results show which of register, month and number range
                // each item filters on.
                EdenHost.Execute("INSERT INTO mg_sprzedaz (id_mg_rejestry, rok_kal, mc_kal, nr_faktury, d_dowodu, bloka) VALUES " +
                    "(:r, 2081, 3, 1, '2081-03-02', false), (:r, 2081, 3, 2, '2081-03-05', false), (:r, 2081, 3, 3, '2081-03-09', false), " +
                    "(:o, 2081, 3, 2, '2081-03-05', false), (:r, 2081, 4, 2, '2081-04-05', false)", "r", reg, "o", other);
                // Lists the locked 2081 invoices as register/number/month, sorted by register,
                // month and number; coalesce turns the null of an empty string_agg into "".
                string locked() => (string)EdenHost.Scalar("SELECT coalesce(string_agg(r.rejestr || '/' || s.nr_faktury || '/' || s.mc_kal, ' ' ORDER BY r.rejestr, s.mc_kal, s.nr_faktury), '') " +
                    "FROM mg_sprzedaz s JOIN mg_rejestry r ON r.id = s.id_mg_rejestry WHERE s.rok_kal = 2081 AND s.bloka");

                // The calendar period March 2081 opened here is the month whose invoices the items
                // act on.
                var panel = F1AlgorTests.OpenPanel("MMF1KA24", "KA24", ":rokKal", (short)2081, ":mcKal", (short)3);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // Register FB24 and a starting number of 2, with no upper number set.
                ControlPanelHelper.SetValue(panel, "sdo", "FB24");
                ControlPanelHelper.SetValue(panel, "nfaktury1", "2");

                // A wrong password: refused, nothing locked.
                EdenPanels.Click(panel, "F1BKA24B", "zle", "OK");
                Assert.True(Dialogs().Contains("Nie posiadasz wystarczających uprawnień"), Dialogs());
                Assert.Equal("", locked());

                // The register's invoices from number 2 on, of the user's month only.
                EdenHost.Dialogs.Clear();
                // The answers are the password, Yes to confirm and OK on the end message. Only
                // FB24 2 and 3 of March lock: 1 is below the start, FC24/2/3 is another register
                // and FB24/2/4 is April.
                EdenPanels.Click(panel, "F1BKA24B", "drugie", "Yes", "OK");
                Assert.True(Dialogs().Contains("Blokowanie zakończone."), Dialogs());
                Assert.Equal("FB24/2/3 FB24/3/3", locked());

                // Unlocked up to number 2, any register.
                EdenHost.Dialogs.Clear();
                // With the upper number 2, FB24/2/3 is unlocked while FB24/3/3, above the bound,
                // stays locked.
                ControlPanelHelper.SetValue(panel, "nfaktury2_r", "2");
                EdenPanels.Click(panel, "F1BKA24O", "drugie", "Yes", "OK");
                Assert.True(Dialogs().Contains("Odblokowanie zakończone"), Dialogs());
                Assert.Equal("FB24/3/3", locked());
                panel.MyForm.Dispose();
            }
            finally
            {
                // Runs even after a failed assertion, so later tests logging in as edenf1 find no
                // second password set.
                EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = NULL WHERE user_name = 'edenf1'");
            }
        }

        [Fact]
        public void Kf11ProposesTheNextMonthAndCopiesTheChosenDocumentsReversedWithTheirDatesMoved()
        {
            F1AlgorTests.LogIn();
            // Postings are deleted before the documents they reference.
            EdenHost.Execute("DELETE FROM ks_dekret WHERE rok_kal IN (2082, 2083)");
            EdenHost.Execute("DELETE FROM ks_velsavik WHERE rok_kal IN (2082, 2083)");
            var pk = F1AlgorTests.Id("INSERT INTO sl_sd (sd, rok, ksiegi) VALUES ('PK11', 2082, 1)");
            // The source document is number 4 (inside the range 1 to 5 used below) and carries
            // journal number 7, which the copy is shown not to keep.
            var src = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, mc, rok_kal, mc_kal, ksiegi, id_sl_sd, ndowo, d_dowodu, d_vat, nr_dowodu, lp_dz) " +
                "VALUES (2082, 12, 2082, 12, 1, :s, 4, '2082-12-10', '2082-12-11', 'RMK/12', 7)", "s", pk);
            // Number 9 lies outside 1 to 5, so it must not be copied; the final single-row query
            // depends on that.
            EdenHost.Execute("INSERT INTO ks_velsavik (rok, mc, rok_kal, mc_kal, ksiegi, id_sl_sd, ndowo, nr_dowodu) VALUES (2082, 12, 2082, 12, 1, :s, 9, 'INNY')", "s", pk);
            // A balanced pair of 100 on 640 (opera 1) and 201 (opera 2), so the copy's changed
            // opera values show the reversal.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, rok_kal, mc_kal, ksiegi, lporz, opera, konto, kwota) VALUES " +
                "(:v, 2082, 12, 1, 1, 1, '640', 100), (:v, 2082, 12, 1, 2, 2, '201', 100)", "v", src);

            // December's next period, as no books of 2083 are open: January of 2083 in the same books.
            var panel = F1AlgorTests.OpenPanel("MMF1KF11", "KF11", ":rokKal", (short)2082, ":mcKal", (short)12, ":ksiegi", (short)1);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            Assert.Equal("2082 12 1 2083 1 1", string.Join(" ", new[] { "rok_o", "mc_o", "ksiegi_o", "rok_n", "mc_n", "ksiegi_n" }
                .Select(f => ControlPanelHelper.GetValue(panel, f))));

            // Without the target period: refused.
            ControlPanelHelper.SetValue(panel, "mc_n", "");
            EdenPanels.Click(panel, "F1BKF11O", "OK");
            Assert.True(Dialogs().Contains("Uzupełnij najpierw parametry"), Dialogs());
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_velsavik WHERE rok_kal = 2083"));

            // Numbers 1 to 5 of the symbol, reversed, the document date moved a month, the VAT date kept.
            EdenHost.Dialogs.Clear();
            foreach (var (field, value) in new[] { ("mc_n", "1"), ("sdo", "PK11"), ("ndowo1", "1"), ("ndowo2", "5"), ("sto", "Tak"), ("d_velsavik", "Tak"), ("d_vat", "Nie") })
            {
                ControlPanelHelper.SetValue(panel, field, value);
            }
            EdenPanels.Click(panel, "F1BKF11O", "Yes", "OK");
            Assert.True(Dialogs().Contains("Przepisanie zakończone."), Dialogs());
            // The copy lands in 2083/1, books 1, as number 1. Its date moves from 2082-12-10 to
            // 2083-01-10, while its VAT date and RMK/12 stay. lp_dz is null, so coalesce prints
            // "|". Its postings keep accounts and amounts, with opera 1 and 2 turned into 3 and 4.
            Assert.Equal("2083 1 1 1 2083-01-10 2082-12-11 RMK/12 | 1 3 640 100.00 2 4 201 100.00", EdenHost.Scalar(
                "SELECT concat_ws(' ', v.rok_kal, v.mc_kal, v.ksiegi, v.ndowo, v.d_dowodu, v.d_vat, v.nr_dowodu, coalesce(v.lp_dz::text, '|'), " +
                "(SELECT string_agg(concat_ws(' ', p.lporz, p.opera, p.konto, p.kwota), ' ' ORDER BY p.lporz) FROM ks_dekret p WHERE p.id_ks_velsavik = v.id)) " +
                "FROM ks_velsavik v WHERE v.rok_kal = 2083"));
            panel.MyForm.Dispose();
        }
    }
}
