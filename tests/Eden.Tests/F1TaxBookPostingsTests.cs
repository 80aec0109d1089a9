/*
 * Checks the postings panel opened below a tax book entry. An entry whose row carries a purchase
 * id (id_ks_faz) has its postings refused for editing, and the entry's own postings are saved only
 * once an account is given. Postings selects the entry on the book panel, clicks its item and
 * returns the panel found at the bottom of the selected tab. Each call therefore hands back the
 * postings panel for the entry just chosen, and the test calls it again before switching from the
 * copied entry to its own.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's tax book entry's postings KR10DEK, below the entry on KR10 (its item): what it refuses and what it saves.</summary>
    [Collection("Eden")]
    public class F1TaxBookPostingsTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        private static MyControlPanel Postings(MyControlPanel book, long entry)
        {
            EdenPanels.SelectRow(book, "id", entry);
            EdenPanels.Click(book, "F1KR10DEK");
            Application.DoEvents();
            // The cast throws if the bottom control found is not a MyControlPanel; a null result
            // passes through the cast and fails only where the panel is first used.
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(book.MyForm.TabControl.SelectedTab, "KR10DEK");
        }

        [Fact]
        public void Kr10dekRefusesEditingACopiedEntrysPostingsAndSavesNoneWithoutAnAccount()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, opis) VALUES (2065, 'KP/10', 'Wpis księgi')");
            var purchase = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, nr_dowodu, opis) VALUES (2065, 'FZ/10', 'Zakup')");
            var posting = F1AlgorTests.Id("INSERT INTO ks_dekret (id_ks_velsavik, lporz, konto_wn, kwota) VALUES (:d, 1, '402', 10)", "d", document);
            var copiedPosting = F1AlgorTests.Id("INSERT INTO ks_dekret (id_ks_velsavik, lporz, konto_wn, kwota) VALUES (:d, 1, '401', 20)", "d", purchase);
            var own = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, zakup, id_ks_velsavik) VALUES (2065, 1, 1, 'Własny', 10, :d)", "d", document);
            // id_ks_faz = 1 is all that sets this entry apart from the own one; both are in 2065
            // month 1, at places 1 and 2, each tied to its own document.
            var copied = F1AlgorTests.Id("INSERT INTO ksiega (rok, mc, pozyc, opis, zakup, id_ks_faz, id_ks_velsavik) VALUES (2065, 1, 2, 'Z zakupu', 20, 1, :d)", "d", purchase);
            var book = F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10");
            try
            {
                // The postings of an entry copied from a purchase are not edited (A06).
                var postings = Postings(book, copied);
                EdenPanels.SelectRow(postings, "id", copiedPosting);
                EdenPanels.WithAnswers(() => { postings.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.True(Dialogs().Contains("Pozycje przepisane z zakupu lub sprzedaży nie można poprawiać"), "copied: " + Dialogs());
                // IsEdit still false after the answered dialog shows the refusal stopped the edit,
                // not merely warned.
                Assert.False(postings.ControlPanelController.IsEdit);

                // The entry's own postings: one left without an account is refused (A09), unsaved; one with an account is saved.
                EdenHost.Dialogs.Clear();
                postings = Postings(book, own);
                var controller = postings.ControlPanelController;
                PanelAddTests.SetActiveWindow(book.MyForm.Handle);
                postings.Grid.Focus();
                EdenPanels.SelectRow(postings, "id", posting);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("konto_wn", DBNull.Value); controller.Save(postings); return true; }, "OK");
                Assert.True(Dialogs().Contains("Brak konta księgowego"), "no account: " + Dialogs());
                // The stored Wn account is still 402, so the refused save wrote nothing.
                Assert.Equal("402", EdenHost.Scalar("SELECT konto_wn FROM ks_dekret WHERE id = :p", "p", posting));
                EdenHost.Dialogs.Clear();
                // The edit begun before the refused save is still open, so this save also carries
                // the cleared konto_wn along with the new konto_ma.
                EdenPanels.WithAnswers(() => { controller.SetCellValue("konto_ma", "201"); controller.Save(postings); return true; }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Dialogs() is appended to the value and the list was cleared just before, so the
                // assertion also fails if this save raised any dialog; coalesce turns the cleared
                // Wn account into '-', giving "-/201".
                Assert.Equal("-/201", EdenHost.Scalar("SELECT coalesce(konto_wn, '-') || '/' || konto_ma FROM ks_dekret WHERE id = :p", "p", posting) + Dialogs());
            }
            finally
            {
                // Disposing the book's form in finally also takes down the postings panels, which
                // live in that form's selected tab.
                book.MyForm.Dispose();
            }
        }
    }
}
