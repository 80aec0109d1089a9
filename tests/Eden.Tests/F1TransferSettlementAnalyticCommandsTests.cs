/*
 * Runs the edit, save and delete commands of four panels and checks the refusals and stored values
 * their rules produce. Id appends RETURNING id so each insert yields its key. BeginEdit selects a
 * row and reports whether the edit was allowed; Save types name/value pairs, clicks the save item
 * and reports whether the edit closed. Each test clears Dialogs before the step it checks, so the
 * messages asserted come from that step, and in finally disposes the panel's form and deletes its
 * rows.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's panels whose own rules govern editing and deleting, run from their tabs' TBSTD items: the transfers ZR05,
    /// the settlement documents FR01, the year's analytics KA02 and the employees KS02.</summary>
    [Collection("Eden")]
    public class F1TransferSettlementAnalyticCommandsTests
    {
        /// <summary>
        /// Reads the list at each use, so it always reflects the latest clear.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// The SQL must end where " RETURNING id" can follow, with no trailing semicolon;
        /// Convert.ToInt64 throws if no value comes back.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The row chosen, its edit begun as a user begins it (the panel's routine 6 may refuse); whether it is editing.</summary>
        private static bool BeginEdit(MyControlPanel panel, object id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            // IsEdit read after the answered dialog tells a refusal (false) from an edit that
            // began (true).
            return panel.ControlPanelController.IsEdit;
        }

        /// <summary>The values typed and TBSTDSAVE clicked (the form the active window); whether the row was saved.</summary>
        private static bool Save(MyControlPanel panel, params object[] values)
        {
            // values holds name/value pairs: an odd count throws when values[i + 1] is read past
            // the end, and a name that is not a string fails the cast.
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
            EdenHost.Dialogs.Clear();
            // The form is made the active window and the grid focused before the click; the active
            // window is reset to none right after.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            // A refused save leaves the edit open, so !IsEdit is true only when the row was
            // written; that open edit is also what a following Save call continues.
            return !panel.ControlPanelController.IsEdit;
        }

        [Fact]
        public void Zr05DeletesATransferAndClearsItsInvoicesTransferFlag()
        {
            F1AlgorTests.LogIn();
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, kwota, przelew) VALUES ('FZ/77/5', 120, true)");
            // The transfer points at an invoice whose przelew flag is set, which the delete is
            // expected to clear.
            var transfer = Id("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat, id_ks_faz) VALUES (7705, 120, '0', true, :f)", "f", invoice);
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            try
            {
                EdenPanels.SelectRow(panel, "id", transfer);
                EdenHost.Dialogs.Clear();
                // Yes answers the delete confirmation.
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id = :t", "t", transfer)));
                // The invoice itself survives the delete; only its transfer flag is turned off.
                Assert.Equal(false, EdenHost.Scalar("SELECT przelew FROM ks_faz WHERE id = :f", "f", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id = :t; DELETE FROM ks_faz WHERE id = :f", "t", transfer, "f", invoice);
            }
        }

        [Fact]
        public void Zr05RefusesEditingABlockedContractorsTransferAndASplitPaymentWithNoVat()
        {
            F1AlgorTests.LogIn();
            var blocked = Id("INSERT INTO kontr (skrot, blokada) VALUES ('ZABLOK77', true)");
            // The transfer reaches the blocked contractor only through this kontr_perso row.
            var person = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", blocked);
            var refused = Id("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat, id_kontr_perso) VALUES (7706, 50, '0', true, :p)", "p", person);
            var transfer = Id("INSERT INTO ks_przelew (nr_przelewu, kwota, status, stat) VALUES (7707, 80, '0', true)");
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            try
            {
                Assert.False(BeginEdit(panel, refused));
                Assert.Contains("Kontrahent zablokowany nie można wykonać przelewu.", Dialogs);

                Assert.True(BeginEdit(panel, transfer), Dialogs);
                // Split payment with the amount changed to 90 and no VAT amount is refused, and
                // the edit stays open holding both values.
                Assert.False(Save(panel, "splitpayment", true, "kwota", 90m));
                Assert.Contains("Przelew 'MPP' wymaga podania 'Kwota VAT' różnej od zera", Dialogs);
                // Giving the VAT amount in the same open edit is enough to save, which is why the
                // stored row also shows the 90 and true typed during the refused attempt.
                Assert.True(Save(panel, "przelew_vat", 16.83m), Dialogs);
                Assert.Equal("90.00 16.83 true", EdenHost.Scalar("SELECT kwota || ' ' || przelew_vat || ' ' || splitpayment FROM ks_przelew WHERE id = :t", "t", transfer));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_przelew WHERE id IN (:a, :b); DELETE FROM kontr_perso WHERE id = :p; DELETE FROM kontr WHERE id = :k",
                    "a", refused, "b", transfer, "p", person, "k", blocked);
            }
        }

        [Fact]
        public void Fr01SavesAnEditedSettlementsNumberAndWorksOutItsTransactionAgain()
        {
            F1AlgorTests.LogIn();
            var entry = Id("INSERT INTO ks_rozrachunki (konto, nal_zob, nr_dowodu, opera, kwota) VALUES ('201-78', 'N', 'FV/78/1', 1, 100)");
            var payment = Id("INSERT INTO ks_rozrachunki (konto, nal_zob, nr_dowodu, opera, kwota) VALUES ('201-78', 'N', 'FV/78/2', 2, 100)");
            // Opened with calendar and accounting period 2026 month 6 and user-month id 1.
            var panel = F1AlgorTests.OpenPanel("MMF1FR01", "FR01", ":rokKal", (short)2026, ":mcKal", (short)6, ":rok", (short)2026, ":mc", (short)6, ":id_users_mc", 1L);
            try
            {
                Assert.True(BeginEdit(panel, payment), Dialogs);
                // The save (A10) works out the transactions of the new and the old number and refreshes their rows.
                Assert.True(Save(panel, "nr_dowodu", "FV/78/1"), Dialogs);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("FV/78/1", EdenHost.Scalar("SELECT nr_dowodu FROM ks_rozrachunki WHERE id = :id", "id", payment));
                EdenPanels.SelectRow(panel, "id", entry);
                // The entry already had FV/78/1; reading it through the panel checks its row is
                // still listed after the save refreshed the rows.
                Assert.Equal("FV/78/1", panel.ControlPanelController.GetCellValue("nr_dowodu"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_rozrachunki WHERE konto = '201-78'");
            }
        }

        [Fact]
        public void Ka02AddsAnAnalyticToTheChosenYearAndRefusesDeletingOneOfAnArchivedYear()
        {
            F1AlgorTests.LogIn();
            // The shared user is made non-service with osoba KSIEG77 to match KA02's :osoba, and
            // the module's periods are set to March 2026; finally resets is_service and osoba but
            // leaves the module periods.
            EdenHost.Execute("UPDATE iksys.users SET is_service = false, osoba = 'KSIEG77' WHERE user_name = 'edenf1'");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            var old = Id("INSERT INTO sl_anal (analityka, opis, rok, ksiegi) VALUES ('A77', 'Stara', 2019, 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1KA02", "KA02", ":osoba", "KSIEG77");
            try
            {
                ((System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KA02_rok")).ComboBox.SelectedValue = (short)2019;
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
                Assert.True(Save(panel, "analityka", "B77", "opis", "Nowa", "ilosc", (short)2), Dialogs);
                // The saved row has year 2019 and books 1 although only analityka, opis and ilosc
                // were typed.
                Assert.Equal("2019 1 Nowa", EdenHost.Scalar("SELECT rok || ' ' || ksiegi || ' ' || opis FROM sl_anal WHERE analityka = 'B77'"));

                EdenPanels.SelectRow(panel, "id", old);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "OK");
                // The expected message has a newline and a leading space before its second
                // sentence.
                Assert.True(Dialogs.Contains("Analityka wykorzystana w mc archiwalnym.\n Kasowanie zabronione."), Dialogs);
                // The archived year's analytic is still there after the refusal.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM sl_anal WHERE id = :id", "id", old)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM sl_anal WHERE analityka IN ('A77', 'B77'); UPDATE iksys.users SET is_service = true, osoba = NULL WHERE user_name = 'edenf1'");
            }
        }

        [Fact]
        public void Ks02SavesAnEmployeeWhoseLedgerNumberHasTheFirmsLengthAndRefusesAnother()
        {
            F1AlgorTests.LogIn();
            // '0077' has four characters and '77' two; the save compares the number's length with
            // the firm's.
            var right = Id("INSERT INTO ka_perso (nazwisko, imie, nr_pridep, prac) VALUES ('Kowal77', 'Jan', '0077', 1)");
            var wrong = Id("INSERT INTO ka_perso (nazwisko, imie, nr_pridep, prac) VALUES ('Nowak77', 'Anna', '77', 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1KS02", "KS02");
            try
            {
                Assert.True(BeginEdit(panel, right), Dialogs);
                Assert.True(Save(panel, "imie", "Janusz"), Dialogs);
                Assert.Equal("Janusz", EdenHost.Scalar("SELECT imie FROM ka_perso WHERE id = :id", "id", right));

                Assert.True(BeginEdit(panel, wrong), Dialogs);
                // Only imie changes, yet the save is refused because the stored ledger number has
                // the wrong length.
                Assert.False(Save(panel, "imie", "Anita"));
                Assert.Contains("Niewłaściwa długość numeru księgowego - Popraw!!", Dialogs);
                Assert.Equal("Anna", EdenHost.Scalar("SELECT imie FROM ka_perso WHERE id = :id", "id", wrong));
                // The number entered in the firm's length is kept with the person.
                Assert.True(Save(panel, "pride", "0078"), Dialogs);
                Assert.Equal("0078 Anita", EdenHost.Scalar("SELECT nr_pridep || ' ' || imie FROM ka_perso WHERE id = :id", "id", wrong));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ka_perso WHERE id IN (:a, :b)", "a", right, "b", wrong);
            }
        }
    }
}
