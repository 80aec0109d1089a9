/*
 * Tests of SR01's tool strip, covering the register combo, the search box, and the posting schemes
 * that SR01POZ then lists. Register builds a register with its sales posting schemes, which are
 * linked by the register's code. Choose and Search drive the combo and the search box as a user
 * does, and they return or assert the dialogs raised, so a script error shows up as a failed check
 * carrying its messages. The remaining helpers read what the panels show: Field reads an edit
 * field's combo items, List a grid column's dictionary, Drawn the picture box's texts, and Hidden
 * a grid column's visibility. The tests assert on those readings after each choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The sales register chosen on SR01's tool strip (231_m1_invoice_register_strip.sql): the combo SR01_id_mg_rejestry
    /// (its A07 and SR01's A13), the search box SR01_szukaj_wz, SR01POZ's posting scheme list.</summary>
    [Collection("Eden")]
    public class M1InvoiceRegisterStripTests
    {
        /// <summary>
        /// The key comes from RETURNING id, appended to the insert; the name-value pairs bind its
        /// parameters in order.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Chooses the register in SR01's tool-strip combo as a user does (as M1ToolStripComboScriptsTests chooses SR03's).</summary>
        private static string Choose(MyControlPanel panel, long register)
        {
            var combo = (ToolStripComboBox)EdenPanels.FindItem(panel, "SR01_id_mg_rejestry");
            EdenHost.Dialogs.Clear();
            // The form is made the active window only around the selection, and the finally resets
            // it to IntPtr.Zero even if the selection throws.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                // The combo's value is the register's id as text, e.g. "42" for register 42.
                EdenPanels.WithAnswers(() => { combo.ComboBox.SelectedValue = register.ToString(); return true; });
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // DoEvents runs the messages the selection queued before the dialogs are read.
            Application.DoEvents();
            // An empty string means no dialog was raised, and the callers assert exactly that.
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>The texts the edit-area field's combo list offers, in order.</summary>
        private static string Field(MyControlPanel panel, string column) =>
            string.Join(",", ((MyTextBox)panel.BindedControls[column]).ComboItems.Select(i => i.Value.Trim()));

        /// <summary>The texts the grid column's combo list offers, in order.</summary>
        private static string List(MyControlPanel panel, string column)
        {
            // The as cast yields null when the column's DataSource is no IMyDictionary, and List
            // then returns "(none)".
            var list = panel.Grid.GetColStyleInfo(column).DataSource as Eden.Src.Gui.Dict.IMyDictionary;
            // Each entry is fetched by position through GetItem; only its ends are trimmed, so
            // inner spacing such as in "F  Faktura" stays.
            return list == null ? "(none)" : string.Join(",", Enumerable.Range(0, list.Count).Select(i => { list.GetItem(i, out var item); return item.Value.Trim(); }));
        }

        /// <summary>
        /// Only painters that carry text are kept, each trimmed, in drawing order.
        /// </summary>
        private static string[] Drawn(MyControlPanel panel) => panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => Convert.ToString(p.TextLabel).Trim()).ToArray();

        /// <summary>Types the text into SR01's search box SR01_szukaj_wz as a user does (its A05 runs at each change); the listed invoices' numbers, sorted.</summary>
        private static string Search(MyControlPanel panel, string text)
        {
            // Single throws unless exactly one text box on all the panel's strips has that name.
            var box = panel.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "SR01_szukaj_wz");
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { box.Text = text; return true; });
            Application.DoEvents();
            // A dialog raised by the search fails the test on the spot, with its texts as the
            // message.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var c = panel.ControlPanelController;
            // The invoice numbers are sorted ordinally, so the result does not depend on row
            // order, e.g. "23111,23112,23115".
            return string.Join(",", Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, "nr_faktury"))).OrderBy(n => n, StringComparer.Ordinal));
        }

        private static bool Hidden(MyControlPanel panel, string column) => panel.Grid.Model.HideCols[column];

        /// <summary>A register (code, currency, receipts) with its sales posting schemes.</summary>
        private static long Register(string code, bool currency, params string[] schemes)
        {
            // Each register is an invoice register with typ_fkp 'FK' and receipts off; the
            // currency flag is the only one a caller sets.
            var id = Id("INSERT INTO mg_rejestry (rejestr, nazwa, b_waluty, b_paragony, typ_fkp) VALUES (:c, 'Faktury', :w, false, 'FK')", "c", code, "w", currency);
            foreach (var s in schemes)
                EdenHost.Execute("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, opis) VALUES ('S', :t, :l, 'Sprzedaż')", "t", code, "l", s);
            return id;
        }

        [Fact]
        public void ChoosingTheRegisterShowsTheCurrencyColumnsAndListsItsPostingSchemes()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            EdenHost.Execute("INSERT INTO iksys.sl_literalny (kods, wartosc, opis) VALUES ('RODZFAKTSP', 'F', 'Faktura'), ('RODZFAKTSP', 'K', 'Korekta')");
            var euro = Register("FW231", true, "S1", "S2");
            var home = Register("FK231", false, "K1");
            // Narrowing the home register's typ_fkp to 'F' is what the kind check at the end
            // relies on.
            EdenHost.Execute("UPDATE mg_rejestry SET typ_fkp = 'F' WHERE id = :r", "r", home);
            // This scheme shares FW231's code but has modul 'Z', and the expected list for FW231
            // leaves it out.
            Id("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, opis) VALUES ('Z', 'FW231', 'Z9', 'Zakup')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_mg_rejestry) VALUES (23101, 'F', :r)", "r", euro);
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera) VALUES (:s, 23101, '2')", "s", invoice);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, cena1, cena2, id_sl_vat, nazwa) VALUES (:d, 1, 2, 50, 50, :v, 'Towar')",
                "d", document, "v", vat);
            var sales = M1Shipped.Open("edensr231a", "SR01");
            try
            {
                // The document panel is opened before any choice, so the visibility of its kurs
                // column can be checked after each one.
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                var said = Choose(sales, euro);
                Assert.True(said.Length == 0, said);
                Assert.False(Hidden(docs, "kurs"));
                Assert.Equal("S1 - Sprzedaż,S2 - Sprzedaż", Field(sales, "ldekr"));
                // The single line, with quantity 2 at a price of 50, is expected to show as 100.00
                // among SR01's drawn texts.
                Assert.Contains("100.00", Drawn(sales));
                said = Choose(sales, home);
                Assert.True(said.Length == 0, said);
                // The currency column hides again when a register without b_waluty is chosen.
                Assert.True(Hidden(docs, "kurs"));
                Assert.Equal("K1 - Sprzedaż", Field(sales, "ldekr"));
                // The kinds the register's typ_fkp allows (F only here).
                Assert.Contains("F  Faktura", List(sales, "rodzaj"));
                Assert.DoesNotContain("K  Korekta", List(sales, "rodzaj"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    
        [Fact]
        public void TheSearchBoxListsTheChosenRegistersInvoicesOfTheMonthOrThoseWithTheTypedDocumentNumber()
        {
            EdenHost.Connect();
            var a = Register("SA231", false);
            var b = Register("SB231", false);
            var sales = M1Shipped.Open("edensr231b", "SR01");
            try
            {
                // The working year and month come from the form's Interview, so the invoices below
                // are placed in the month the panel shows.
                var year = Convert.ToInt32(sales.MyForm.Interview[":rok"]);
                var month = Convert.ToInt32(sales.MyForm.Interview[":mc"]);
                // Each invoice gets one warehouse document with the given number and branch, which
                // defaults to 1.
                long Invoice(long register, int number, int y, int m, int document, int branch = 1)
                {
                    var id = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_mg_rejestry, rok, mc) VALUES (:n, 'F', :r, :y, :m)", "n", number, "r", register, "y", y, "m", m);
                    EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, oddzial) VALUES (:s, :d, '2', :o)", "s", id, "d", document, "o", (short)branch);
                    return id;
                }
                // The user works in branch 1: a document of branch 2 with the number is not matched.
                EdenHost.Execute("UPDATE iksys.users SET oddzial = 1 WHERE user_name = 'edensr231b'");
                // Searching "501" in register a should find only 23111: 23115 is in branch 2,
                // 23113 is a year later, and 23114 is in register b.
                Invoice(a, 23111, year, month, 501);
                Invoice(a, 23112, year, month, 502);
                Invoice(a, 23115, year, month, 501, 2);
                Invoice(a, 23113, year + 1, month, 501);
                Invoice(b, 23114, year, month, 501);
                Assert.True(Choose(sales, a).Length == 0);
                // Typed text: the register's invoices of the working month whose documents have that number.
                Assert.Equal("23111", Search(sales, "501"));
                // Cleared: the register's whole month.
                Assert.Equal("23111,23112,23115", Search(sales, ""));
                // After switching to register b, the same text finds only b's invoice.
                Assert.True(Choose(sales, b).Length == 0);
                Assert.Equal("23114", Search(sales, "501"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01pozListsThePostingSchemesOfTheRegisterChosenOnSr01sStrip()
        {
            EdenHost.Connect();
            // The register chosen has schemes P1 and P2, and FQ231's Q1 must not appear in its
            // list.
            var register = Register("FP231", false, "P1", "P2");
            Register("FQ231", false, "Q1");
            var contractor = Id("INSERT INTO kontr (nr_kontr, skrot, k_zadluzenia, jmiar_przel) VALUES ('K23121', 'Klient', 0, false)");
            var customer = Id("INSERT INTO kontr_perso (id_kontr, kp) VALUES (:k, 'K')", "k", contractor);
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, zlepr, id_kontr_perso, id_mg_rejestry, netto_brutto) VALUES (23121, 'F', 'K', :k, :r, 'N')",
                "k", customer, "r", register);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('23121', 'Magazyn')");
            var kind = Id("INSERT INTO mg_dowody (nazwa, opera, alg_pozycji) VALUES ('WZ', '2', '00')");
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, ksiegi) VALUES (:s, 23121, '2', :m, :d, 2026, 1, 1)",
                "s", invoice, "m", store, "d", kind);
            var sales = M1Shipped.Open("edensr231c", "SR01");
            try
            {
                Assert.True(Choose(sales, register).Length == 0);
                var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
                EdenHost.Dialogs.Clear();
                // SR01POZ is opened below the document panel, which is itself below the invoice,
                // with "OK" as the answer given.
                var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
                Application.DoEvents();
                // Only dialogs containing "Błąd" fail here; other messages raised while opening
                // are allowed.
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));
                // P1 and P2 are listed in this order, and Q1 of the other register is absent.
                Assert.Equal("P1 - SPRZEDAŻ,P2 - SPRZEDAŻ", List(lines, "ldekr"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    }
}
