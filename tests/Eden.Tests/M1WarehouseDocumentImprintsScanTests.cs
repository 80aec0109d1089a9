/*
 * Tests two MR01 behaviours. The first copies a chosen imprint standard's texts onto a warehouse
 * document through the MR01NAD spec's buttons; the second fills the receiving person and the
 * project from scanned codes. Press starts a panel item by reflection without answering the window
 * it opens, so the first test drives that window from a timer. Imprints reads a document's imprint
 * rows back as one ordered string for comparison. Scan hands a code to MR01's scan column rule as
 * routine 4. The scan test deletes the rows it made in its finally block, while the imprint test
 * only disposes its form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A warehouse document's imprints MR01NAD below MR01, with BMR01NADS opening the standards MR01NADS and
    /// BMR01NADSW writing the chosen standard's texts to the document; a bar code scanned on MR01 (MR01_kodkreskowy)
    /// (227_m1_warehouse_document_imprints_scan.sql).</summary>
    [Collection("Eden")]
    public class M1WarehouseDocumentImprintsScanTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Starts the shipped item as EdenPanels.Click does, but leaves a window it opens to the test.</summary>
        private static void Press(Control root, string itemName)
        {
            // The item found under root is cast, so it must implement IEdenClickable.
            var item = (IEdenClickable)EdenPanels.FindItem(root, itemName);
            // ClickFun names a public static method of EdenControlsEventMethods taking (object,
            // string), which is called with the item and its ClickPar. If no such method exists,
            // GetMethod returns null and the call throws.
            typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
        }

        /// <summary>
        /// Joins pozycja, lporz, margines, font, bold and the text of each imprint row, in pozycja
        /// order. For example, ('A', 1, 10, 12, true, 'Wydano z magazynu') becomes
        /// "A1:10:12:true:Wydano z magazynu". With no rows, string_agg yields NULL, and
        /// Convert.ToString turns that into "".
        /// </summary>
        private static string Imprints(long document) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(pozycja || lporz || ':' || margines || ':' || font || ':' || bold || ':' || nadruk, ' ' ORDER BY pozycja) FROM mg_velsavik_opis WHERE id_mg_velsavik = :d",
            "d", document));

        [Fact]
        public void Bmr01nadsOpensTheStandardsWhereBmr01nadswWritesOnlyTheChosenOnesTextsToTheCurrentDocument()
        {
            EdenHost.Connect();
            // STD-W27 gets two texts and STD-W28 one. The first document already holds imprint C,
            // and the second holds none.
            var standard = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-W27', 'A')");
            var another = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-W28', 'A')");
            EdenHost.Execute("INSERT INTO mg_nadruki_opis (id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk) VALUES " +
                "(:n, 'B', 2, 8, 9, false, 'Towar odebrano'), (:n, 'A', 1, 10, 12, true, 'Wydano z magazynu'), (:a, 'A', 1, 10, 10, false, 'Inny')",
                "n", standard, "a", another);
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('W27')");
            var document = Id("INSERT INTO mg_velsavik (numer, rok_kal, id_mg_magazyny, id_mg_dowody) VALUES (2701, 2027, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            var other = Id("INSERT INTO mg_velsavik (numer, rok_kal, id_mg_magazyny, id_mg_dowody) VALUES (2702, 2027, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            EdenHost.Execute("INSERT INTO mg_velsavik_opis (id_mg_velsavik, pozycja, lporz, margines, font, bold, nadruk) VALUES (:d, 'C', 1, 5, 10, false, 'Wcześniejszy')",
                "d", document);
            var panel = M1Shipped.Open("edenbmr01nads", "MR01");
            try
            {
                var imprints = M1Shipped.Spec(panel, document, "M1MR01NAD", "MR01NAD");
                // Before the standard is applied, only the document's own imprint C is listed.
                Assert.Equal(1, imprints.ControlPanelController.Count);
                string title = null;

                // The standards open in a window of their own; there the standard is chosen and its button started.
                using (var timer = new Timer { Interval = 20 })
                {
                    // Counts the failed tries at selecting the standard.
                    var ticks = 0;
                    timer.Tick += (s, e) =>
                    {
                        var window = Application.OpenForms.OfType<CustomPanel>().FirstOrDefault(f => f.Visible);
                        if (window == null) return;
                        try
                        {
                            // The window's grid fills once it is shown.
                            EdenPanels.SelectRow(window.Panel, "id", standard);
                        }
                        catch (ArgumentException) when (++ticks < 50)
                        {
                            return;
                        }
                        // The timer stops before the button is pressed, so no further tick acts on
                        // the window.
                        timer.Stop();
                        title = window.Text;
                        Press(window.Panel, "M1BMR01NADSW");
                        window.Close();
                    };
                    timer.Start();
                    // The timer is already running when the standards button is pressed, ready to
                    // act once the standards window is visible.
                    Press(imprints, "M1BMR01NADS");
                }

                Assert.Equal("Standardy nadruków", title);
                // The chosen standard's texts join the document's own imprint; the other standard and document are untouched.
                Assert.True("A1:10:12:true:Wydano z magazynu B2:8:9:false:Towar odebrano C1:5:10:false:Wcześniejszy" == Imprints(document),
                    Imprints(document) + " | " + string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("", Imprints(other));
                // MR01NAD was refreshed by the button.
                Application.DoEvents();
                // Three rows are listed now: the two copied and the one already there.
                Assert.Equal(3, imprints.ControlPanelController.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
        /// <summary>A scan while MR01 holds focus, as MyGridDataBoundGrid.ProcessBuffer hands it on for scan status 4.</summary>
        private static void Scan(MyControlPanel panel, string code)
        {
            // Cleared so each scan's messages are checked on their own.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                // The code is passed as the BarCode variable before routine 4 of the scan column
                // runs.
                panel.ControlPanelController.Algor.DodajZmienna("BarCode", code);
                panel.ControlPanelController.RunAlgorCv(4, panel.Grid._barcodeMappingName);
                return true;
            }, "OK", "OK");
        }

        [Fact]
        public void Mr01kodkreskowyFillsTheReceivingPersonAndProjectFromScannedCodesAndRefusesTheOthers()
        {
            EdenHost.Connect();
            var early = Id("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Kowal', 'Jan', 'P2701')");
            var late = Id("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Nowak', 'Ewa', 'P2702')");
            // Both people share time-clock number R2701. Nowak's contract is inserted first but
            // starts in March and Kowal's in January, so the earliest start decides, not the first
            // row.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, nr_rcp, d_start) VALUES (:l, 'R2701', '2097-03-01'), (:e, 'R2701', '2097-01-01')", "l", late, "e", early);
            var register = EdenHost.Scalar("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('QK') RETURNING id");
            // Project 5 has status 100 and must be refused as closed.
            var closed = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2097, 5, 1, :r, 100)", "r", register);
            // Project 6 has status 10 and a completion date, so it is taken with a warning.
            var finished = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status, data_wykonania) VALUES (2097, 6, 1, :r, 10, '2097-02-03')", "r", register);
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('S27')");
            // The document is dated April 2097, with operation '2' and no receiving person or
            // project set.
            var document = Id("INSERT INTO mg_velsavik (numer, opera, rok_kal, mc_kal, id_mg_magazyny, id_mg_dowody) VALUES (2703, '2', 2097, 4, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            var panel = M1Shipped.Open("edenmr01scan", "MR01");
            try
            {
                var c = panel.ControlPanelController;
                M1Shipped.Listed(panel, document);
                EdenPanels.SelectRow(panel, "id", document);
                // MR01's scan column is kodkreskowy, status 4: its rule takes the code as BarCode (on the active form only).
                panel.MyForm.MyActive = true;
                Assert.Equal("4", panel.Grid.BarcodeStatus());
                Assert.Equal("kodkreskowy", panel.Grid._barcodeMappingName);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; });
                // The edit must be open before scanning; if it is not, the message lists the
                // dialogs that stopped it.
                Assert.True(c.IsEdit, "edit: " + string.Join(" | ", EdenHost.Dialogs));

                // An unknown $R code must leave osoba_odb empty.
                Scan(panel, "$R9999");
                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Brak w bazie pracownika o podanym kodzie")), "person: " + string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("", Convert.ToString(c.GetCellValue("osoba_odb")));
                // The earliest contract of the time-clock number gives the person.
                Scan(panel, "$R2701");
                // The person is written as surname, first name and personnel number.
                Assert.Equal("Kowal Jan P2701", c.GetCellValue("osoba_odb"));

                // A code starting with K is refused on this panel.
                Scan(panel, "K2701");
                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Niepoprawny kod dla Rejestracji dokumentów na magazynie")), string.Join(" | ", EdenHost.Dialogs));
                // A dot followed by a project id picks that project.
                Scan(panel, "." + closed);
                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Nie można wydawać na zamknięty projekt")), string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("", Convert.ToString(c.GetCellValue("id_projekt")));
                Scan(panel, "." + finished);
                Assert.Equal(finished, Convert.ToInt64(c.GetCellValue("id_projekt")));
                // The project shows as year/register/number.second number, with the number padded
                // to four digits: 2097, QK, 6 and 1 give 2097/QK/0006.1.
                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Projekt 2097/QK/0006.1 jest już wykonany z datą wykonania 2097.02.03")), string.Join(" | ", EdenHost.Dialogs));
                // Cancelled so the scanned values are never saved to the document.
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            }
            finally
            {
                panel.MyForm.Dispose();
                // Removes the document, the register's projects, the register itself, the R2701
                // contracts and both people.
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id = :d; DELETE FROM produkcja.projekt WHERE id_projekt_rejestr = :r; DELETE FROM produkcja.projekt_rejestr WHERE id = :r; " +
                    "DELETE FROM ka_umowy WHERE nr_rcp = 'R2701'; DELETE FROM ka_perso WHERE id IN (:e, :l)", "d", document, "r", register, "e", early, "l", late);
            }
        }
    }
}
