using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A ledger document typed on Dokumenty księgowe (KR01) and its posting typed below it (KR01DEK), as a new user enters them
    /// (153): the posting takes its document's symbol and number, the document's status follows its postings, and the journals
    /// and analytics started from their items list them.
    /// </summary>
    [Collection("Eden")]
    public class F1PostingDocumentSymbolStatusJournalsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The report the panel's item starts, as a click on it does; the lines drawn on its pages.</summary>
        private static List<string> Report(MyControlPanel panel, string item, string report)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item);
            var printer = (MyPrinter)panel.MyForm.Controls.Find(panel.Name + "_" + report, true).Single().Controls.Find("PRINTER", true).Single();
            Assert.True(EdenHost.Dialogs.Count == 0, report + ": " + Dialogs);
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
        }

        /// <summary>
        /// The firm's branch letter K typed on Dane firmy; PK54/1 of 10 December 2054 typed, its symbol picked from the cell's list,
        /// Wn 401 / Ma 201 1000.00 typed below it and closed by Escape, its journal number given: "Dziennik dowodów" and "Dziennik
        /// dowodów (grupy)" list the document (its status now 3) with its postings, "Analityka kont (sumy stron)" the account's
        /// posting and the sums, "Zestawienie zbiorcze dzienników" the month.
        /// </summary>
        [Fact]
        public void ADocumentAndItsPostingTypedAreListedByTheJournalsAndTheAnalytics()
        {
            F1AlgorTests.LogIn();
            F1ReportFirmBranchJournalsTests.TypeBranchLetter("K");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe, poza_bil) VALUES " +
                "(2054, 0, '201', 'Rozrachunki z odbiorcami', false, false), (2054, 0, '401', 'Amortyzacja', false, false)");
            EdenHost.Execute("INSERT INTO sl_sd (rok, ksiegi, sd, opis) VALUES (2054, 0, 'PK54', 'Polecenie księgowania')");
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2054, ":mc", (short)12, ":rokKal", (short)2054, ":mcKal", (short)12, ":ksiegi", 0);
            try
            {
                F1PostingTurnoverNamesTableNumberTests.Post(documents, "id_sl_sd", "PK54", "d_dowodu", "2054-12-10", "nr_dowodu", "PK54/1", "opis", "Amortyzacja");
                Assert.False(documents.ControlPanelController.IsEdit, Dialogs);
                var document = EdenHost.Scalar("SELECT id FROM ks_velsavik WHERE rok_kal = 2054");
                EdenPanels.SelectRow(documents, "id", document);
                EdenPanels.Click(documents, "F1KR01DEK");
                Application.DoEvents();
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
                F1PostingTurnoverNamesTableNumberTests.Post(postings, "konto_wn", "401", "konto_ma", "201", "kwota", "1000");
                Assert.False(postings.ControlPanelController.IsEdit, Dialogs);
                EdenPanels.WithAnswers(() =>
                {
                    postings.Grid.Focus();
                    GridCellTypingTests.Press(postings.Grid, Keys.Escape);
                    Application.DoEvents();
                    return true;
                }, "OK");
                EdenPanels.SelectRow(documents, "id", document);
                EdenPanels.Click(documents, "F1KR01LPD", "Yes");

                // "Dziennik dowodów" from KR01's item: the document of status 3 with its symbol and number, its postings.
                Assert.Equal(new[]
                {
                    "p02;;;PK54;1;PK54/1;10-12-2054;10-12-2054;N;Amortyzacja;3;----;edenf1;1;" + DateTime.Today.ToString("dd-MM-yyyy") + ";",
                    "d01;;;;;1;_401;;1;1000.00;0.0;;;;;;", "d01;;;;;2;_201;;2;0.0;1000.00;;;;;;",
                }, Report(documents, "F1RDOWKSIEG", "DOWKSIEG").Where(l => l.StartsWith("DOWKSIEG;p02;") || l.StartsWith("DOWKSIEG;d01;;;;;")).Select(l => l.Substring(9)));

                // "Dziennik dowodów (grupy)" from KR01's item: the postings and their document, its symbol and number.
                Assert.Equal(new[]
                {
                    "p01;1;;;;PK54;1;1;pk54/1 # amortyzacja;;_401;;;;1;1000.00;0.0;", "p01;1;;;;PK54;1;2;pk54/1 # amortyzacja;;_201;;;;2;0.0;1000.00;",
                    "p02;1;" + DateTime.Today.ToString("yyMMdd") + ";;;PK54;1;;pk54/1 # amortyzacja;;541210;3;N;;;1000.00;1000.00;",
                }, Report(documents, "F1RDZIENDOWOD", "DZIENDOWOD").Where(l => l.StartsWith("DZIENDOWOD;p0")).Select(l => l.Substring(11)));
                var period = new Dictionary<string, object>();
                foreach (var v in new[] { "rok", "mc", "rokKal", "mcKal", "ksiegi" })
                    foreach (var ab in new[] { "a", "b" })
                        period[v + ab] = period[ab + v] = documents.MyForm.ReadView(":" + v, null);
                // "Analityka kont (sumy stron)" on the turnover's tab: account 401's posting, the month's Wn and Ma of the postings.
                var an = EdenPanels.RunReportItem(EdenPanels.OpenTab(documents.MyForm, "MMF1ZSZ", "F1ZSZ"), "F1RANALKONTZL2", true, period).myImage.Spooler.SelectMany(p => p.Value).ToList();
                Assert.Contains("ANALKONTZL2;p01;;541210;;;0;PK54;1;1;;pk54/1 # amortyzacja;;N;3;;1;1000.00;0;", an);
                Assert.Contains("ANALKONTZL2;p13;;;;;;;;;;;;;;;M;1000.00;1000.00;", an);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // "Zestawienie zbiorcze dzienników" on the postings' tab, of the firm's branch K typed: the month's journal numbers and sums.
                Assert.Contains("DZIENNIKIZEST;p01;2054;Kraków;12;1;1;1000.00;1000.00;0.0;0.0;",
                    EdenPanels.RunReportItem(EdenPanels.OpenTab(documents.MyForm, "MMF1DEKRET", "F1DEKRET"), "F1DZIENNIKIZEST", true, period).myImage.Spooler.SelectMany(p => p.Value));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                documents.MyForm.Dispose();
            }
        }
    }
}

