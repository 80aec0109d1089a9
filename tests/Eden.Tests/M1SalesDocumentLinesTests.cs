/*
 * Tests for the lines tab under a sales document. Document seeds a kind, a register and a
 * document; Lines opens the shipped SR03 panel, selects the document and shows the SR03POZ tab;
 * Click presses the lines' own tool-strip item with canned dialog answers and returns what was
 * said. One test adds, edits and deletes a line and checks the stored values, while the other
 * gives the document a cash-desk entry and expects the add to be refused. Each test disposes the
 * form before DropDocument removes the seeded rows.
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
    /// A sales document's lines (SR03POZ) on the tab below their document on SR03 (295_m1_sales_document_lines_under_document.sql):
    /// added, edited and deleted through their TBSTD items, refused under a document paid to the cash desk.
    /// </summary>
    [Collection("Eden")]
    public class M1SalesDocumentLinesTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>A sales document of the kind opera (1 items, 2 batches) in a register of its own (paid to the cash desk where cash is
        /// given); returns its id.</summary>
        internal static long Document(string register, object cash = null, string opera = "1")
        {
            // A fresh kind per document, with opera passed through to both the kind and the
            // document.
            var kind = Id("INSERT INTO mg_dowody (typdo, opera, nazwa) VALUES ('WZ', :o, 'Wydanie')", "o", opera);
            var rejestr = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_dowody) VALUES (:r, 'Sprzedaż', :k)", "r", register, "k", kind);
            // A null cash becomes DBNull, leaving id_ks_kasa_poz NULL; any value, such as 9L in
            // the refusal test, fills it.
            return Id("INSERT INTO mg_velsavik (id_mg_rejestry, id_mg_dowody, opera, numer, data, id_ks_kasa_poz) VALUES (:r, :k, :o, 1, current_date, :c)",
                "r", rejestr, "k", kind, "o", opera, "c", cash ?? DBNull.Value);
        }

        /// <summary>Deletes the document with its lines, serial numbers, register and kind.</summary>
        internal static void DropDocument(long document)
        {
            // Deletes bottom up: the lines' serial numbers, the lines, then the document, whose
            // RETURNING supplies the register and kind ids that the two further deletes in the
            // same statement use.
            EdenHost.Execute("DELETE FROM mg_serie WHERE id_mg_velsavik_pozycje IN (SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d); " +
                "DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d; " +
                "WITH v AS (DELETE FROM mg_velsavik WHERE id = :d RETURNING id_mg_rejestry, id_mg_dowody), " +
                "r AS (DELETE FROM mg_rejestry WHERE id IN (SELECT id_mg_rejestry FROM v)) DELETE FROM mg_dowody WHERE id IN (SELECT id_mg_dowody FROM v)", "d", document);
        }

        /// <summary>The lines' tab below the document of the id on the shipped SR03 tab, opened by the user.</summary>
        internal static MyControlPanel Lines(string login, long document)
        {
            var documents = M1Shipped.Open(login, "SR03");
            // Cleared after opening, so the check covers only selecting the document and showing
            // its tab.
            EdenHost.Dialogs.Clear();
            EdenPanels.SelectRow(documents, "id", document);
            var lines = EdenPanels.ShowTab(documents, "SR03POZ");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            return lines;
        }

        /// <summary>Clicks the lines' own tool-strip item (not the serial numbers' below them), the window active as a save needs.</summary>
        private static string Click(MyControlPanel lines, string item, params string[] answers)
        {
            // Searches the form's controls depth first for the first ToolStrip holding an item of
            // that name whose MyControlPanel is this lines panel, and returns null when none
            // matches; every such item is cast to IEdenClickable.
            Control Own(Control root) => root is ToolStrip strip && strip.Items.Find(item, true).Any(i => ((IEdenClickable)i).MyControlPanel == lines)
                ? root : root.Controls.Cast<Control>().Select(Own).FirstOrDefault(c => c != null);
            EdenHost.Dialogs.Clear();
            // The lines' form is made active and its grid focused for the click, and the active
            // window is reset in finally even if the click throws.
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            try
            {
                lines.Grid.Focus();
                EdenPanels.Click(Own(lines), item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Dialogs were cleared before the click, so this is only what the click raised.
            return Dialogs;
        }

        [Fact]
        public void Sr03pozAddsEditsAndDeletesALineOfTheDocument()
        {
            EdenHost.Connect();
            var document = Document("SR295A");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('SR-295', 'Kabel', false)");
            var lines = Lines("edensr295a", document);
            var c = lines.ControlPanelController;
            try
            {
                Click(lines, "TBSTDADD", "OK");
                Assert.True(c.IsEdit, Dialogs);
                // Values are set on the edited row before saving; the price goes into cena1.
                c.SetCellValue("id_mg_slin", item);
                c.SetCellValue("cena1", 12.5m);
                var said = Click(lines, "TBSTDSAVE", "OK");
                Assert.False(c.IsEdit, said);
                var line = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", document));
                // Expects lporz 1 for the first line, opera 1 as the document's, and cena2 12.50
                // following the 12.5 typed into cena1.
                Assert.Equal("1|1|12.50", EdenHost.Scalar("SELECT lporz || '|' || opera || '|' || cena2 FROM mg_velsavik_pozycje WHERE id = :l", "l", line));

                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("cena1", 20m);
                said = Click(lines, "TBSTDSAVE", "OK");
                // Editing cena1 to 20 moves the stored cena2 to 20 as well.
                Assert.Equal(20m, EdenHost.Scalar("SELECT cena2 FROM mg_velsavik_pozycje WHERE id = :l", "l", line));

                EdenPanels.SelectRow(lines, "id", line);
                // Yes confirms the delete, and OK answers any message after it.
                said = Click(lines, "TBSTDDELETE", "Yes", "OK");
                // count(*) comes back as a long, hence the comparison with 0L.
                Assert.True(0L.Equals(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik_pozycje WHERE id = :l", "l", line)), said);
            }
            finally
            {
                lines.MyForm.Dispose();
                DropDocument(document);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id = :i", "i", item);
            }
        }

        [Fact]
        public void Sr03pozRefusesAddingUnderADocumentPaidToTheCashDesk()
        {
            EdenHost.Connect();
            var document = Document("SR295B", 9L);
            var lines = Lines("edensr295b", document);
            try
            {
                var said = Click(lines, "TBSTDADD", "OK");

                Assert.Contains("Po wykonaniu zapłaty do kasy nie można dodawać!", said);
                Assert.False(lines.ControlPanelController.IsEdit);
                // Nothing was stored for the document after the refused add.
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", document)));
            }
            finally
            {
                lines.MyForm.Dispose();
                DropDocument(document);
            }
        }
    }
}
