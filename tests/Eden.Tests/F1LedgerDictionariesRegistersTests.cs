/*
 * Tests that enter ledger and mail dictionaries through their panels, as a user would, and then
 * check the rows that land in the database. The shared Add helper presses the add command, fills
 * cells given as name/value pairs on the new last row, and saves. It asserts that the row left
 * edit mode and that no dialog appeared. Each test seeds or opens what it needs, adds rows through
 * Add, and reads the results back with SQL. Its finally block disposes the forms and deletes the
 * rows it made, child rows before their parents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The ledger's dictionaries entered from the program: a document symbol (register) in KA05 and accounts in the year's chart
    /// of accounts KA01 serve a ledger document added in KR01 and its posting in KR01DEK; a contractor added in KS01 gets its
    /// kontr_perso row and is offered as a ledger document's person; a mail account and its folder entered in A1's panels.
    /// </summary>
    [Collection("Eden")]
    public class F1LedgerDictionariesRegistersTests
    {
        /// <summary>
        /// Joins every dialog text the host recorded with " | ", so a failed assertion shows what
        /// the panels said.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Dodaj, the cells given in pairs, Zapisz, with the panel's form active as the commands want it.</summary>
        internal static void Add(MyControlPanel panel, params object[] values)
        {
            // The commands act on the active window, so the panel's form is made active before the
            // add; the finally block clears this again.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid?.Focus();
            try
            {
                // Clearing the recorded dialogs first lets the closing Assert.Empty see only the
                // dialogs raised by this add and save.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD");
                // If IsNew is false, the add command opened no new row; the recorded dialogs carry
                // the reason into the failure message.
                Assert.True(panel.ControlPanelController.IsNew, Dialogs());
                // The user types into the new row's cells, the last row (the grid's current row can stay on another).
                panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
                // The values alternate column name and value, e.g. ("sd", "PK96", "opis", "Symbol
                // 96") sets two cells; each name must be a string, and an odd count throws on the
                // missing last value.
                for (var i = 0; i < values.Length; i += 2)
                    panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
                EdenPanels.Click(panel, "TBSTDSAVE");
                // IsEdit still true after the save means the save was refused; the following check
                // also requires that the save raised no message.
                Assert.False(panel.ControlPanelController.IsEdit, Dialogs());
                Assert.Empty(EdenHost.Dialogs);
            }
            finally
            {
                // Runs even when an assertion fails, so no active-window handle from a form about
                // to be disposed is left behind.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void Kr01DocumentAndPostingUseTheSymbolAndAccountsEnteredInKa05AndKa01()
        {
            F1AlgorTests.LogIn();
            // Both dictionary panels are opened for year 2096, books 1.
            var symbols = F1AlgorTests.OpenPanel("MMF1KA05", "KA05", ":rok", (short)2096, ":ksiegi", 1);
            var chart = F1AlgorTests.OpenPanel("MMF1KA01", "KA01", ":rok", (short)2096, ":ksiegi", 1);
            MyControlPanel documents = null;
            try
            {
                // The year and books the strips offer: the module's on empty tables, else those kept.
                Add(symbols, "sd", "PK96", "opis", "Symbol 96", "rej_vat", "T");
                // The count is filtered by the year and books the form shows, read back from its
                // view, not by the values passed in.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM sl_sd WHERE opis = 'Symbol 96' AND rok = :r AND ksiegi = :k",
                    "r", Convert.ToInt16(symbols.MyForm.ReadView(":KA05_rok")), "k", Convert.ToInt16(symbols.MyForm.ReadView(":KA05_ksiegi"))));
                var sd = EdenHost.Scalar("SELECT id FROM sl_sd WHERE opis = 'Symbol 96'");
                Add(chart, "konto", "40", "opis", "Konto 96", "walutowe", false);
                // The year and books read from the chart's form are reused below to open KR01 on
                // the same ones.
                var year = Convert.ToInt16(chart.MyForm.ReadView(":KA01_rok"));
                var books = Convert.ToInt16(chart.MyForm.ReadView(":KA01_ksiegi"));
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ks_plan_kont WHERE opis = 'Konto 96' AND rok = :r AND ksiegi = :k", "r", year, "k", books));

                // The document of that register: its save rule (routine 9) reads the register.
                documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", year, ":ksiegi", (int)books, ":mc", (short)4);
                // id_sl_sd takes the id of the symbol just added, so the document belongs to that
                // register.
                Add(documents, "id_sl_sd", sd, "d_dowodu", new DateTime(2096, 4, 2), "nr_dowodu", "PK96/1", "opis", "Materiały");
                var document = EdenHost.Scalar("SELECT id FROM ks_velsavik WHERE id_sl_sd = :sd AND nr_dowodu = 'PK96/1'", "sd", sd);
                Assert.NotNull(document);

                EdenPanels.SelectRow(documents, "id", document);
                EdenPanels.Click(documents, "F1KR01DEK");
                Application.DoEvents();
                // KR01DEK is built as a bottom control on the selected tab; the DoEvents call
                // before it lets that happen.
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
                // A single row with both accounts is expected to yield two ks_dekret rows: opera 1
                // on 401 and opera 2 on 402.
                Add(postings, "konto_wn", "401", "konto_ma", "402", "kwota", 30m);
                Assert.Equal("1:401 2:402", EdenHost.Scalar(
                    "SELECT string_agg(opera || ':' || konto, ' ' ORDER BY opera) FROM ks_dekret WHERE id_ks_velsavik = :d", "d", document));
            }
            finally
            {
                // The null-conditional calls skip a panel that was never opened; postings are
                // deleted before their document.
                symbols.MyForm?.Dispose();
                chart.MyForm?.Dispose();
                documents?.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM ks_dekret WHERE id_ks_velsavik IN (SELECT id FROM ks_velsavik WHERE nr_dowodu = 'PK96/1')");
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE nr_dowodu = 'PK96/1'");
                EdenHost.Execute("DELETE FROM ks_plan_kont WHERE opis = 'Konto 96'");
                EdenHost.Execute("DELETE FROM sl_sd WHERE opis = 'Symbol 96'");
            }
        }

        [Fact]
        public void AContractorAddedInKs01IsOfferedAsALedgerDocumentsPerson()
        {
            F1AlgorTests.LogIn();
            var contractors = F1AlgorTests.OpenPanel("MMF1KS01", "KS01");
            // The document is seeded for 2097 directly, so only its person cell is entered through
            // the panel.
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, nr_dowodu, opis) VALUES (2097, 1, 'PK97/1', 'Usługa')");
            MyControlPanel documents = null;
            try
            {
                Add(contractors, "skrot", "KONTRAHENT97", "nip", "5260009701");
                // Adding the contractor must also have created its kontr_perso row of kind 'K';
                // that row's id is what the document's person cell must hold.
                var person = EdenHost.Scalar("SELECT p.id FROM kontr_perso p JOIN kontr k ON k.id = p.id_kontr WHERE k.skrot = 'KONTRAHENT97' AND p.kp = 'K'");
                Assert.NotNull(person);

                documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2097, ":ksiegi", 1, ":mc", (short)1);
                EdenPanels.SelectRow(documents, "id", document);
                var controller = documents.ControlPanelController;
                // BeginEdit runs inside WithAnswers so that any question it raises gets an answer.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
                Assert.True(controller.IsEdit, Dialogs());
                // The person cell's drop-down opens the contractors' lookup (a document of no kind: K).
                var column = documents.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
                // PositionToRowIndex turns the controller's position into the grid row, putting
                // the current cell on the selected document's person column.
                documents.Grid.CurrentCell.MoveTo(documents.Grid.Binder.PositionToRowIndex(controller.Position), column);
                EdenPanels.WithAnswers(() => { documents.Grid.CurrentCell.ShowDropDown(); return true; });
                var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KSKONTR");
                Assert.True(lookup != null, Dialogs());
                EdenPanels.SelectRow(lookup, "kpid", person);
                Assert.Equal(person, Convert.ToInt64(lookup.ControlPanelController.GetCellValue("kpid")));
                // The lookup's "F3 Wstaw" item writes the selected person back into the document's
                // cell.
                var insert = lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
                EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; });
                // Focus returns to the document's form, whose save acts on the active window.
                PanelAddTests.SetActiveWindow(documents.MyForm.Handle);
                documents.Grid.Focus();
                EdenPanels.WithAnswers(() => { controller.Save(documents); return true; }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Assert.False(controller.IsEdit, Dialogs());
                // The expected value is the person's id followed by zlepr 'K'.
                Assert.Equal(person + " K", EdenHost.Scalar("SELECT id_kontr_perso || ' ' || zlepr FROM ks_velsavik WHERE id = :d", "d", document));
            }
            finally
            {
                contractors.MyForm?.Dispose();
                documents?.MyForm?.Dispose();
                EdenHost.Execute("DELETE FROM ks_velsavik WHERE id = :d", "d", document);
                EdenHost.Execute("DELETE FROM kontr WHERE skrot = 'KONTRAHENT97'");
            }
        }

        [Fact]
        public void AMailAccountAndItsFolderAreEnteredInA1sPanels()
        {
            // A new user is logged in so the account query by user name can match only this test's
            // account.
            EdenHost.LogInNewUser("edenmail88", "Ola Poczta", "Pocz#2026ta88", "Firma Pocztowa", null, "DEM", 1);
            var accounts = EdenPanels.OpenModuleTab("MMMODA1", "MMA1EMAIL", "A1EMAIL");
            var folders = EdenPanels.OpenModuleTab("MMMODA1", "MMA1EMAILKAT", "A1EMAILKAT");
            try
            {
                Add(accounts, "email", "ola88@firma.example", "serwer_w", "127.0.0.1");
                var account = EdenHost.Scalar("SELECT e.id FROM iksys.email e JOIN iksys.users u ON u.id = e.id_users WHERE u.user_name = 'edenmail88'");
                Assert.NotNull(account);
                // The folder row points at the account through id_email.
                Add(folders, "id_email", account, "nazwa", "Odebrane", "sort", 1);
                Assert.Equal("Odebrane", EdenHost.Scalar("SELECT string_agg(nazwa, ' ') FROM iksys.email_kat WHERE id_email = :e", "e", account));
            }
            finally
            {
                accounts.MyForm?.Dispose();
                folders.MyForm?.Dispose();
                // Folders are deleted before the account they reference.
                EdenHost.Execute("DELETE FROM iksys.email_kat WHERE id_email IN (SELECT id FROM iksys.email WHERE email = 'ola88@firma.example')");
                EdenHost.Execute("DELETE FROM iksys.email WHERE email = 'ola88@firma.example'");
            }
        }
    }
}
