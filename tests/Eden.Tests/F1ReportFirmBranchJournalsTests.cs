using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's journals' statement DZIENNIKIZEST on the firm's branch letter typed on Administracja > Dane firmy.</summary>
    [Collection("Eden")]
    public class F1ReportFirmBranchJournalsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The firm's branch letter typed on Administracja > Dane firmy and saved.</summary>
        internal static void TypeBranchLetter(string letter)
        {
            var firm = EdenPanels.OpenModuleTab("MMMODA1", "MMA1NF_CNF", "NF_CNF");
            try
            {
                EdenPanels.SelectRow(firm, "id", Convert.ToInt64(EdenHost.Scalar("SELECT max(id) FROM iksys.nf_cnf")));
                // The cell clicked, F2 pressed (the record's edit begun), the letter typed, then the first column clicked.
                M1WarehouseReceiptIssueStockTests.Type(firm, "idoddz", "");
                PanelAddTests.SetActiveWindow(firm.MyForm.Handle);
                var f2 = System.Windows.Forms.Message.Create(firm.Grid.Handle, 0x0100, (IntPtr)System.Windows.Forms.Keys.F2, IntPtr.Zero);
                EdenPanels.WithAnswers(() => firm.Grid.PreProcessControlMessage(ref f2), "OK");
                M1WarehouseReceiptIssueStockTests.Type(firm, "idoddz", letter, "nazwa_linia_1", "");
                A1LetterAddresseeEnvelopeTests.Click(firm, "TBSTDSAVE");
                Assert.True(!firm.ControlPanelController.IsEdit, Dialogs);
            }
            finally
            {
                firm.MyForm.Dispose();
            }
        }

        /// <summary>
        /// The firm's branch letter K typed on Dane firmy (iksys.nf_cnf.idoddz) and a posting of January 2078 with its journal
        /// number: "Zestawienie zbiorcze dzienników" from its item names the base Kraków and totals the month.
        /// </summary>
        [Fact]
        public void TheJournalsStatementNamesItsBaseByTheBranchLetterTypedOnTheFirmsData()
        {
            EdenHost.LogInNewUser("edenodd146", "Olga Oddziałowa", "Odd#2026F146", "Firma Oddział", "Kraków", "FOD", 1);
            TypeBranchLetter("K");
            var pk = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('PK') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_dekret (id_sl_sd, rok, ksiegi, mc, lp_dz, opera, kwota, poza_bil) VALUES (:pk, 2078, 0, 1, 11, 1, 100.00, false)", "pk", pk);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1DEKRET", "F1DEKRET"), "F1DZIENNIKIZEST", false, new Dictionary<string, object>
            {
                ["roka"] = 2078, ["mca"] = 1, ["ksiegia"] = 0, ["rokKala"] = 2078, ["mcKala"] = 1
            });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Contains("DZIENNIKIZEST;p01;2078;Kraków;1;11;11;100.00;0.0;0.0;0.0;", printer.myImage.Spooler.SelectMany(p => p.Value));
            printer.MyForm.Dispose();
        }
    }
}
