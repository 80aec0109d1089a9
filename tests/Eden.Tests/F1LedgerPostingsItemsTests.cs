/*
 * Drives the postings tab below a ledger document through its spreadsheet import item and its
 * contractor-column switch, and checks the rows written and the column's visibility. Each test
 * selects a document on KR01 and opens its postings beneath it, then starts the item's handler
 * directly while a timer answers the modal boxes it raises: it hands the file path to the
 * open-file dialog, clicks the queued answers and records every message in EdenHost.Dialogs. That
 * list is cleared before each run, so assertions count only the job's own boxes. A document's
 * postings are flattened to one string ordered by line number, so one assertion compares a whole
 * result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 006's items on a ledger document's postings (KR01 > KR01DEK): the import from a spreadsheet BKR01DEKXLS
    /// (each row after the first gives a Wn and a Ma posting, modulf1.dodaj_dekret_excel) and the contractor column's
    /// switch BKR01DEKKONTR (firms ALE and CHM).
    /// </summary>
    [Collection("Eden")]
    public class F1LedgerPostingsItemsTests
    {
        /// <summary>
        /// Joins every recorded dialog into one text for failure messages.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The document's postings as KR01's item "Dekrety" opens them below it.</summary>
        private static MyControlPanel Postings(MyControlPanel documents, object document)
        {
            // The document is selected before the item is clicked, so the postings tab opens for
            // that document.
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "F1KR01DEK");
            // DoEvents lets the click's handler add the postings tab before it is searched for by
            // name in the selected tab.
            Application.DoEvents();
            var postings = DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK") as MyControlPanel;
            // A missing tab means the click failed, so the recorded dialogs become the failure
            // message.
            Assert.True(postings != null, Dialogs());
            return postings;
        }

        /// <summary>
        /// Writes the rows into the first sheet from cell A1, so rows[0] is the header row that the
        /// import skips.
        /// </summary>
        private static string Sheet(object[,] rows)
        {
            // The workbook always has the same file name, so each test deletes its directory in
            // finally.
            var file = Path.Combine(F1LedgerImportsAndLettersTests.TempDirectory(), "dekrety.xlsx");
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            workbook.Worksheets[0].ImportArray(rows, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            // The reader's typed columns are kept between jobs; none here.
            Eden.Src.AlgorEngine.XlsHelper.XlsSetDateColumns("0");
            Eden.Src.AlgorEngine.XlsHelper.XlsSetNumberColumns("0");
            return file;
        }

        /// <summary>
        /// Each posting becomes
        /// lporz:opera:konto:kwota:opis:nr_dowodu:d_dowodu:d_vat:term_p:id_kontr_perso:rok with '-'
        /// for nulls, joined by spaces in lporz order; string_agg over no rows is null, which
        /// Convert.ToString turns into "", so a document with no postings compares equal to "".
        /// </summary>
        private static string Lines(object document) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(lporz || ':' || opera || ':' || konto || ':' || kwota || ':' || coalesce(opis, '-') || ':' || coalesce(nr_dowodu, '-') || ':' || " +
            "coalesce(d_dowodu::text, '-') || ':' || coalesce(d_vat::text, '-') || ':' || coalesce(term_p::text, '-') || ':' || coalesce(id_kontr_perso::text, '-') || ':' || rok, ' ' ORDER BY lporz) " +
            "FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));

        [Fact]
        public void Bkr01dekxlsAddsEachRowsWnAndMaPostingsWithTheDocumentsValuesWhereTheRowHasNone()
        {
            F1AlgorTests.LogIn();
            // The NIP is stored with dashes, and the sheet gives it as bare digits.
            var contractor = EdenHost.Scalar("INSERT INTO kontr (nip, skrot) VALUES ('521-301-44-77', 'Arkusz') RETURNING id");
            // The expected rows carry this contractor person's id, so the import must match the
            // sheet's digits to the dashed NIP.
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", contractor);
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, d_dowodu, nr_dowodu, opis, term_p) VALUES (2081, '2081-04-02', 'PK/81', 'Przeksięgowanie', '2081-04-30')");
            // A posting already holding lporz 1 makes the import number its own rows after it, as
            // 2, 3 and 4.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, rok) VALUES (:d, 1, 1, '100', 5, 2081)", "d", document);
            // The first data row fills every column, using a DateTime, a dd.MM.yyyy text, an ISO
            // text and comma decimals; the second gives only a Wn account and amount, so it yields
            // one posting that takes the document's opis, number, date and term.
            var file = Sheet(new object[,]
            {
                { "konto wn", "konto ma", "kwota wn", "kwota ma", "opis", "numer", "data", "data vat", "termin", "NIP" },
                { "402", "202", "120,50", "120,50", "Materiały", "FV/9", new DateTime(2081, 4, 3), "04.04.2081", "2081-04-20", "5213014477" },
                { "403", "", "7", "", "", "", "", "", "", "" },
            });
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            try
            {
                var postings = Postings(documents, document);
                EdenHost.Dialogs.Clear();
                // The file dialog is not recorded, so the single dialog asserted next is the
                // question answered Yes; no error or report box appeared.
                Answering(file, () => Run(postings, "F1KR01DEKXLS"), "Yes");

                Assert.True(EdenHost.Dialogs.Count == 1, Dialogs());
                Assert.Equal("1:1:100:5.00:-:-:-:-:-:-:2081 " +
                    "2:1:402:120.50:Materiały:FV/9:2081-04-03:2081-04-04:2081-04-20:" + person + ":2081 " +
                    "3:2:202:120.50:Materiały:FV/9:2081-04-03:2081-04-04:2081-04-20:" + person + ":2081 " +
                    "4:1:403:7.00:Przeksięgowanie:PK/81:2081-04-02:-:2081-04-30:-:2081", Lines(document));
            }
            finally
            {
                documents.MyForm.Dispose();
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void Bkr01dekxlsRefusesAJournalNumberedOrLockedDocumentAndOnlyTheRowItCannotRead()
        {
            F1AlgorTests.LogIn();
            // A journal number (lp_dz) marks this document as refused; the next one is refused for
            // its lock flag.
            var numbered = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, lp_dz) VALUES (2082, 'PK/82', 4)");
            var locked = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, bloka) VALUES (2082, 'PK/83', true)");
            var open = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu) VALUES (2082, 'PK/84')");
            // The first data row's Wn amount is not a number and the second row's date does not
            // exist, since April has 30 days. The third row writes 2000 in two forms.
            var file = Sheet(new object[,]
            {
                { "konto wn", "konto ma", "kwota wn", "kwota ma", "opis", "numer", "data" },
                { "402", "202", "1O", "10", "Literówka", "", "" },
                { "402", "202", "3", "3", "", "", "31.04.2082" },
                { "404", "204", "2 000,00", "2000", "", "", "15.06.2082" },
            });
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            try
            {
                foreach (var refused in new[] { numbered, locked })
                {
                    var postings = Postings(documents, refused);
                    EdenHost.Dialogs.Clear();
                    Answering(file, () => Run(postings, "F1KR01DEKXLS"), "Yes");
                    // Each refused document shows exactly its own refusal message and gets no
                    // postings.
                    Assert.True(EdenHost.Dialogs.Count == 1 && Dialogs().Contains(refused == numbered ? "Blokada Lp dziennika" : "Dokument zablokowany"), Dialogs());
                    Assert.Equal("", Lines(refused));
                }

                // An amount or a date it cannot read: that row's message, the next row written.
                var lines = Postings(documents, open);
                EdenHost.Dialogs.Clear();
                Answering(file, () => Run(lines, "F1KR01DEKXLS"), "Yes");
                // Messages are matched by the row's leading cells joined with " | ", one for each
                // unreadable row.
                Assert.True(EdenHost.Dialogs.Count(d => d.Contains("Nie dopisano wiersza: 402 | 202 | 1O")) == 1
                    && EdenHost.Dialogs.Count(d => d.Contains("Nie dopisano wiersza: 402 | 202 | 3")) == 1, Dialogs());
                Assert.Equal("1:1:404:2000.00:-:PK/84:2082-06-15:-:-:-:2082 2:2:204:2000.00:-:PK/84:2082-06-15:-:-:-:2082", Lines(open));
            }
            finally
            {
                documents.MyForm.Dispose();
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void Bkr01dekkontrSwitchesTheContractorColumnForFirmAleOnly()
        {
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok) VALUES ('PK', 2083) RETURNING id");
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, id_sl_sd, nr_dowodu) VALUES (2083, :sd, 'PK/85')", "sd", sd);
            foreach (var firm in new[] { "ALE", "DEM" })
            {
                // A new user is logged in for each firm, so the item's behaviour follows the
                // login's firm.
                EdenHost.LogInNewUser("edenf1", "Ewa Księgowa", "Ksi#2026egowa", "Księgowość Testowa", null, firm, 1);
                var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
                try
                {
                    var postings = Postings(documents, document);
                    var shown = "";
                    // The column's state is sampled after each of three clicks, S for shown and H
                    // for hidden.
                    for (var i = 0; i < 3; i++)
                    {
                        EdenPanels.Click(postings, "F1KR01DEKKONTR");
                        shown += postings.GetHideColumn("id_kontr_perso") ? "H" : "S";
                    }
                    // The first click shows it, each next one switches it.
                    Assert.True(shown == (firm == "ALE" ? "SHS" : "SSS") && EdenHost.Dialogs.Count == 0, firm + " " + shown + " " + Dialogs());
                }
                finally
                {
                    documents.MyForm.Dispose();
                }
            }
        }

        /// <summary>Starts the panel's shipped item as a click on it does (its handler with its ClickPar).</summary>
        private static void Run(Control panel, string itemName)
        {
            // A missing item casts to null, which the assertion reports.
            var item = (IEdenClickable)EdenPanels.FindItem(panel, itemName);
            Assert.NotNull(item);
            // The handler is taken as a static method of EdenControlsEventMethods with an (object,
            // string) signature and is invoked with the item and its ClickPar.
            typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
        }

        /// <summary>
        /// Runs the action answering its dialogs in turn, as P1's payroll import test does: Mono's open-file dialog with
        /// the path, each message with the next answer (a message with none left given OK).
        /// </summary>
        private static void Answering(string path, Action action, params string[] answers)
        {
            // Answers are used in order, each one only by a message box whose buttons offer it.
            var queue = new Queue<string>(answers);
            // The file dialog's owner and close flag are non-public instance fields, reached by
            // reflection.
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // The Windows Forms timer ticks on the UI thread, inside the modal loop a ShowDialog
            // call runs, so it can act while action() is blocked. Disposing the timer after the
            // action returns stops it.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the modal forms first, because clicking a button closes a form
                    // and changes Application.OpenForms.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var controls = All(dialog).ToList();
                        // Only the open-file dialog's form holds a FileDialog in owner; it gets
                        // the path and closes with OK without being recorded.
                        var files = dialog.GetType().GetField("owner", hidden)?.GetValue(dialog) as FileDialog;
                        if (files != null)
                        {
                            files.FileName = path;
                            typeof(FileDialog).GetField("disable_form_closed_event", hidden).SetValue(files, true);
                            dialog.DialogResult = DialogResult.OK;
                            continue;
                        }
                        // A message box is recorded as its title followed by its labels' trimmed
                        // texts, which the assertions search.
                        EdenHost.Dialogs.Add(dialog.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())));
                        var buttons = controls.OfType<Button>().ToList();
                        // If no button is named answer + "Button" or captioned with the answer, OK
                        // is pressed and the answer stays queued. Example: answers {"Yes"} and a
                        // box with only OK: OK is clicked and "Yes" waits for a later box.
                        var answer = queue.Count > 0 && buttons.Any(b => b.Name == queue.Peek() + "Button" || b.Text == queue.Peek()) ? queue.Dequeue() : "OK";
                        buttons.First(b => b.Name == answer + "Button" || b.Text == answer).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Walks the control tree depth first, each control before its children, so labels and
        /// buttons nested in panels are found.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
