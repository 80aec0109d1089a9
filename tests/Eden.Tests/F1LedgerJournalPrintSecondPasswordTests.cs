/*
 * The tests run ledger work through the real panels, seeding only what the panels cannot add and
 * checking the database or printed spool afterwards. Documents opens KR01 on December 2086,
 * AddDocument adds a document there and its posting in the KR01DEK panel below it, and Clean
 * deletes the 2086 documents with their postings plus the dictionary rows named "Konto 86…" and
 * "Symbol 86". Tests use those fixed names so Clean can find their rows. Typed answers modal
 * dialogs from a UI timer while a handler runs, for the item that is invoked directly rather than
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Dialogs;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The ledger as a new user drives it: accounts added in KA01 (their flags starting false), a document added in KR01 and
    /// its posting in KR01DEK carrying the module's period, the journal numbers running on, "Polecenie księgowania" printed
    /// with a Polish month name, the second password set on A1's users strip and asked by "Numerowanie dowodów", the
    /// turnover statement ZSZSUMZL from its item and a VAT-7 declaration added with its year and month typed.
    /// </summary>
    [Collection("Eden")]
    public class F1LedgerJournalPrintSecondPasswordTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The ledger documents KR01 of the module's period December 2086 (of the year and books given).</summary>
        private static MyControlPanel Documents(short year = 2086, short books = 1) => F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", year, ":mc", (short)12,
            ":rokKal", (short)2086, ":mcKal", (short)12, ":ksiegi", books);

        /// <summary>A document added in KR01 and its posting Wn/Ma added in KR01DEK below it; gives the document's id.</summary>
        private static object AddDocument(MyControlPanel documents, object symbol, string number, string wn, string ma, decimal amount)
        {
            // Dated 1 December 2086, inside the panel's period. The number is the key the next
            // line looks the row up by, so each call needs a distinct one.
            F1LedgerDictionariesRegistersTests.Add(documents, "id_sl_sd", symbol, "d_dowodu", new DateTime(2086, 12, 1), "nr_dowodu", number, "opis", "Przeksięgowanie");
            // The add gives no id back, so the row is found by its number and calendar year.
            var document = EdenHost.Scalar("SELECT id FROM ks_velsavik WHERE nr_dowodu = :n AND rok_kal = 2086", "n", number);
            // Selecting the row first makes KR01DEK open on this document's postings.
            EdenPanels.SelectRow(documents, "id", document);
            EdenPanels.Click(documents, "F1KR01DEK");
            // Lets the newly opened tab finish building before its bottom control is searched for.
            Application.DoEvents();
            var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
            F1LedgerDictionariesRegistersTests.Add(postings, "konto_wn", wn, "konto_ma", ma, "kwota", amount);
            // Reselects the document so it is the current row for a later print or numbering
            // click.
            EdenPanels.SelectRow(documents, "id", document);
            return document;
        }

        private static void Clean()
        {
            // Postings go first, since they reference documents through id_ks_velsavik.
            EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_velsavik IN (SELECT id FROM ks_velsavik WHERE rok_kal = 2086)");
            EdenHost.Execute("DELETE FROM ks_velsavik WHERE rok_kal = 2086");
            EdenHost.Execute("DELETE FROM ks_plan_kont WHERE opis LIKE 'Konto 86%'");
            EdenHost.Execute("DELETE FROM sl_sd WHERE opis = 'Symbol 86'");
        }

        [Fact]
        public void APostingOfAccountsAddedInKa01IsSavedAndItsDocumentPrintsWithAPolishMonth()
        {
            F1AlgorTests.LogIn();
            var symbols = F1AlgorTests.OpenPanel("MMF1KA05", "KA05", ":rok", (short)2086, ":ksiegi", 1);
            var chart = F1AlgorTests.OpenPanel("MMF1KA01", "KA01", ":rok", (short)2086, ":ksiegi", 1);
            // Starts null so that the finally block can dispose it only if it was opened.
            MyControlPanel documents = null;
            try
            {
                F1LedgerDictionariesRegistersTests.Add(symbols, "sd", "PK86", "opis", "Symbol 86", "rej_vat", "T");
                var symbol = EdenHost.Scalar("SELECT id FROM sl_sd WHERE opis = 'Symbol 86'");
                // Accounts added with no flag typed: their flags start false, as KR01DEK's save rule reads them.
                F1LedgerDictionariesRegistersTests.Add(chart, "konto", "100", "opis", "Konto 86 kasa");
                F1LedgerDictionariesRegistersTests.Add(chart, "konto", "700", "opis", "Konto 86 sprzedaż");
                // Both accounts give the pair "false false", so DISTINCT leaves a single value.
                Assert.Equal("false false", EdenHost.Scalar("SELECT string_agg(DISTINCT walutowe || ' ' || poza_bil, ',') FROM ks_plan_kont WHERE opis LIKE 'Konto 86%'"));

                // The documents of the year and books the chart's strip offers (the module's on an empty chart, else those kept).
                documents = Documents(Convert.ToInt16(chart.MyForm.ReadView(":KA01_rok")), Convert.ToInt16(chart.MyForm.ReadView(":KA01_ksiegi")));
                var document = AddDocument(documents, symbol, "PK86/1", "100", "700", 100m);
                // The document and its postings carry the module's books month and calendar period; the document its number in the register.
                Assert.Equal("12 2086 12 1", EdenHost.Scalar("SELECT mc || ' ' || rok_kal || ' ' || mc_kal || ' ' || ndowo FROM ks_velsavik WHERE id = :d", "d", document));
                // opera 1 is the Wn account 100 and opera 2 the Ma account 700, both carrying the
                // module's month and calendar period.
                Assert.Equal("1:100:12/2086/12 2:700:12/2086/12", EdenHost.Scalar("SELECT string_agg(opera || ':' || konto || ':' || mc || '/' || rok_kal || '/' || mc_kal, ' ' ORDER BY opera) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));

                EdenHost.Dialogs.Clear();
                EdenPanels.Click(documents, "F1RBKR01DRU");
                // The printer is found inside the print item's control by name; Single fails the
                // test if there is not exactly one.
                var printer = (MyPrinter)documents.MyForm.Controls.Find("KR01_BKR01DRU", true).Single().Controls.Find("PRINTER", true).Single();
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // Pages are ordered by their key and flattened into one list of spooled lines.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
                Assert.Contains(lines, l => l.Contains(";grudzień 2086 r.;"));
                // The document's line, its postings' accounts and amounts and their sum.
                Assert.Equal(new[]
                {
                    "p03;PK86;1;;PK86/1;;Przeksięgowanie;Przeksięgowanie;N;3;01.12.2086;;0.0;0.0;",
                    "p03;;;;PK86/1;;Przeksięgowanie;Przeksięgowanie;1;1;01.12.2086;100;100.00;0;",
                    "p03;;;;PK86/1;;Przeksięgowanie;Przeksięgowanie;2;2;01.12.2086;700;0;100.00;", "p04;;;;;;;;;;;SUMA bil:;100.00;100.00;",
                }, lines.Where(l => l.StartsWith("BKR01DRU;p03;") || l.Contains(";SUMA bil:;")).Select(l => l.Substring(9)));
            }
            finally
            {
                symbols.MyForm?.Dispose();
                chart.MyForm?.Dispose();
                documents?.MyForm?.Dispose();
                Clean();
            }
        }

        [Fact]
        public void TwoDocumentsGetTheJournalNumbersOneAndTwo()
        {
            F1AlgorTests.LogIn();
            var symbol = EdenHost.Scalar("INSERT INTO sl_sd (sd, opis) VALUES ('PK86', 'Symbol 86') RETURNING id");
            // Flags are given explicitly here, since these accounts do not come through KA01.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe, poza_bil) VALUES (2086, 1, '402', 'Konto 86 koszty', false, false), (2086, 1, '490', 'Konto 86 rozliczenie', false, false)");
            var documents = Documents();
            try
            {
                var first = AddDocument(documents, symbol, "PK86/11", "402", "490", 10m);
                var second = AddDocument(documents, symbol, "PK86/12", "402", "490", 20m);
                foreach (var document in new[] { first, second })
                {
                    EdenPanels.SelectRow(documents, "id", document);
                    // Numbering runs document by document in order and is confirmed with Yes,
                    // giving 1 to the first and 2 to the second.
                    EdenPanels.Click(documents, "F1KR01LPD", "Yes");
                }
                Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Błąd"));
                // Each document has a Wn and a Ma posting row, so the expected "1,1" and "2,2"
                // show both postings taking the document's journal number.
                Assert.Equal("PK86/11:1:1,1 PK86/12:2:2,2", EdenHost.Scalar("SELECT string_agg(v.nr_dowodu || ':' || v.lp_dz || ':' || (SELECT string_agg(d.lp_dz::text, ',') FROM ks_dekret d WHERE d.id_ks_velsavik = v.id), ' ' ORDER BY v.nr_dowodu) FROM ks_velsavik v WHERE v.rok_kal = 2086"));
            }
            finally
            {
                documents.MyForm?.Dispose();
                Clean();
            }
        }

        [Fact]
        public void TheSecondPasswordSetOnA1sUsersStripLetsNumerowanieDowodowRun()
        {
            // Connects without the F1 login, so the administrator below can log in instead.
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Księgowość Testowa', 'DEM', 1)");
            EdenHost.Dialogs.Clear();
            // The shipped administrator (the service login ./start.sh leaves), who may manage users, sets his own second password.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), Dialogs());
            try
            {
                var users = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
                EdenPanels.SelectRow(users, "id", EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'postgres'"));
                // The password item is confirmed with Yes and then given the new password as typed
                // input.
                EdenPanels.Click(users, "BAE03HASLO2", "Yes", "Drugie#86");
                users.MyForm.Dispose();
                // The column holds the password exactly as it was typed.
                Assert.Equal("Drugie#86", EdenHost.Scalar("SELECT drugie_haslo FROM iksys.users WHERE user_name = 'postgres'"));

                var form = F1AlgorTests.OpenForm(":rok", (short)2086, ":mc", (short)12, ":rokKal", (short)2086, ":mcKal", (short)12, ":ksiegi", (short)1);
                // The queued answers are the password, Yes to the question checked below and OK on
                // the end message; the lambda returns true to satisfy WithAnswers.
                EdenPanels.WithAnswers(() => { F1AlgorTests.Start(form, "MMF1KF06"); return true; }, "Drugie#86", "Yes", "OK");
                form.Dispose();
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy wykonać numerowanie dowodów na grudzień 2086 r. ?"));
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Numerowanie zakończone"));
                // A wrong or missing second password would have produced this refusal.
                Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Nie posiadasz wystarczających uprawnień"));
            }
            finally
            {
                // Clears the administrator's second password so that other tests meet no extra
                // prompt.
                EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = NULL WHERE user_name = 'postgres'");
            }
        }

        [Fact]
        public void ZszsumzlRunsFromItsItemToTheModulesMonth()
        {
            F1AlgorTests.LogIn();
            // One statement row for account 100 in 2086, books 1.
            EdenHost.Execute("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2086, 1, '100', 'Kasa 86')");
            var panel = F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ", ":rok", (short)2086, ":mc", (short)12, ":rokKal", (short)2086, ":mcKal", (short)12, ":ksiegi", (short)1);
            try
            {
                EdenPanels.Click(panel, "F1ZSZSUMZL");
                var printer = (MyPrinter)panel.MyForm.Controls.Find("F1ZSZ_ZSZSUMZL", true).Single().Controls.Find("PRINTER", true).Single();
                // The period's end as its start, the module's: the statement runs to its total.
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                // The spool holds the statement's total line.
                Assert.Contains("ZSZSUMZL;p13;;Razem;;;;;", printer.myImage.Spooler.SelectMany(p => p.Value));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_zsz WHERE nazwa = 'Kasa 86'");
            }
        }

        [Fact]
        public void Ka09dodAddsTheDeclarationOfTheYearAndMonthTyped()
        {
            F1AlgorTests.LogIn();
            // Removes any earlier declaration so that the count below is exactly 1.
            EdenHost.Execute("DELETE FROM ks_vat7 WHERE rok = 2026 AND mc = 12");
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");
            try
            {
                var item = (IEdenClickable)EdenPanels.FindItem(panel, "F1KA09DOD");
                // Calls the item's handler by reflection, as the static method of
                // EdenControlsEventMethods named by ClickFun with the item and ClickPar. The
                // answers are Yes, then the year 2026, the month 12 and 0 typed into input boxes.
                Typed(() => typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar }),
                    "Yes", "2026", "12", "0");
                // The added declaration has the status W.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_vat7 WHERE rok = 2026 AND mc = 12 AND status = 'W'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_vat7 WHERE rok = 2026 AND mc = 12");
            }
        }

        /// <summary>Answers as a user does: a message box by its button, an input box's number typed and left (the field then
        /// shows it as it keeps it) before OK.</summary>
        private static void Typed(Action action, params string[] answers)
        {
            var queue = new Queue<string>(answers);
            // A WinForms timer ticks through the message loop that a modal dialog runs, so it
            // fires while the action is blocked in ShowDialog.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Each tick gives every visible modal form one answer. ToList copies the list
                    // first because answering closes forms and changes OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // Once the answers are used up, null makes every later dialog simply
                        // close.
                        var answer = queue.Count > 0 ? queue.Dequeue() : null;
                        var controls = All(form).ToList();
                        // The number is typed into the input box's single text box, and
                        // ValidateChildren lets the field reformat it as leaving would before OK
                        // closes the form.
                        if (form is MyInputBox && answer != null)
                        {
                            controls.OfType<MyNCTextBox>().Single().Text = answer;
                            form.ValidateChildren();
                            form.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // A button matches by the name answer+"Button" or by its text. With no
                            // match the form is closed instead.
                            var button = controls.OfType<Button>().FirstOrDefault(b => b.Name == answer + "Button" || b.Text == answer);
                            if (button == null) form.Close(); else button.PerformClick();
                        }
                    }
                };
                // Started before the action so that dialogs it opens synchronously are answered;
                // the using block disposes the timer once the action returns.
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Yields every descendant control depth-first, each before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
