/*
 * Checks end to end that a posting entered on an F1 ledger document reaches the turnover that
 * Koszty's cost statement reads. The single test logs in a new user whose working month is
 * February 2044, then creates two plan accounts, a document symbol and one ledger document. It
 * opens the documents panel and its postings panel, adds one posting, and sends Escape so that the
 * postings panel closes and posts. Only then does it run the cost statement for that month and
 * compare the depreciation row and the total. The report is run after the posting because it reads
 * the turnover the posting produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The ledger's turnover that Koszty's statements read (koszt.obroty) made by F1's posting of a document (349d).</summary>
    [Collection("Eden")]
    public class KosztyTurnoverFromLedgerTests
    {
        /// <summary>
        /// Joins the collected dialog texts so that a failed assertion shows what the application
        /// reported.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>A posting typed on a ledger document's postings below it on Dokumenty księgowe, closed by Escape, which posts them: "Koszty
        /// działalności" on Koszty's Obroty kont prints the depreciation posted, to the month.</summary>
        [Fact]
        public void ADocumentPostedInTheLedgerIsPrintedByTheCostStatement()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenkosztdek", "Jan Kosztowy", "F1#2044dekr");
            // The working month February 2044 with ksiegi '1' matches the year, month and ksiegi
            // of the accounts and the document inserted below.
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenkosztdek', 'F1', 2044, 2, 2044, 2, '1')");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenkosztdek", "F1#2044dekr"), Dialogs);
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe) VALUES (2044, 1, '401', 'Amortyzacja', false), (2044, 1, '490', 'Rozliczenie kosztów', false)");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rej_vat) VALUES ('PK44', 'T') RETURNING id");
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu, nr_dowodu) " +
                "VALUES (2044, 1, 2, 2044, 2, :sd, '2044-02-10', 'PK/44')", "sd", sd);

            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "F1KR01DEK");
            Application.DoEvents();
            // The postings panel is the bottom control of the selected tab, and it can be found
            // once DoEvents has let the click open it.
            var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
            // One posting of 120, debited to 40101 and credited to 490; the statement prints it on
            // the Amortyzacja row.
            F1LedgerDictionariesRegistersTests.Add(postings, "konto_wn", "40101", "konto_ma", "490", "kwota", 120m);
            EdenPanels.WithAnswers(() =>
            {
                postings.Grid.Focus();
                // Escape goes through PreProcessControlMessage, the path a keystroke on the
                // focused grid takes, so the panel's own close-and-post handling runs; "OK"
                // answers the dialog that follows.
                var message = Message.Create(postings.Grid.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                postings.Grid.PreProcessControlMessage(ref message);
                Application.DoEvents();
                return true;
            }, "OK");
            documents.MyForm.Dispose();

            var turnovers = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(turnovers, "KOSZTYKOSZTYDZVIN", false,
                new Dictionary<string, object> { ["rokKala"] = 2044, ["mcKala"] = 2, ["arok"] = 2044, ["amc"] = 2, ["arodz"] = "N" });
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Keeps the third and fourth fields of each matching line, for example
            // "KOSZTYDZVIN;p03;Amortyzacja;120.00;…" becomes "Amortyzacja;120.00".
            var rows = S1ReportTests.AllLines(printer).Where(l => l.StartsWith("KOSZTYDZVIN;p03;Amortyzacja;") || l.StartsWith("KOSZTYDZVIN;p04;Razem koszty;"))
                .Select(l => string.Join(";", l.Split(';').Skip(2).Take(2)));
            Assert.Equal(new[] { "Amortyzacja;120.00", "Razem koszty;120.00" }, rows);
            // The report may print on the turnovers form itself, so that form is disposed only
            // once.
            if (printer.MyForm != turnovers.MyForm) printer.MyForm.Dispose();
            turnovers.MyForm?.Dispose();
        }
    }
}
