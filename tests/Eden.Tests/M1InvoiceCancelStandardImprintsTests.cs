/*
 * Drives the shipped sales jobs of the SR01 invoice panel against the database through EdenHost.
 * Each test seeds rows with SQL, opens the panel with M1Shipped.Open, starts one item with
 * scripted dialog answers, and then checks the dialogs and the tables. Id and Entry only seed
 * rows. Press starts an item by reflection for the one test whose item opens a second window,
 * which a WinForms timer drives while that window is up. Each test disposes the panel's form at
 * its end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's sales jobs on the invoices SR01 (SprzFunkcje), started by their shipped buttons (177_m1_invoice_imprints_harness_searches_release_lines.sql).</summary>
    [Collection("Eden")]
    public class M1InvoiceCancelStandardImprintsTests
    {
        /// <summary>
        /// Appends RETURNING id so that Scalar yields the new row's key, so sql must be one INSERT
        /// into a table with an id column. The arguments alternate name and value, as in "s",
        /// invoice.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>An entry of the invoice on the account, amount and side (opera 1 Wn, 2 Ma) given, in March 2091, already in the turnover statement.</summary>
        private static void Entry(long invoice, string account, int opera, decimal amount)
        {
            // Both kwota and kwotaw get the same amount, and the year and month match the
            // statement row written below, so the cancel finds the entry and its turnover
            // together.
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, konto, opera, kwota, kwotaw, rok, ksiegi, mc, rok_kal, mc_kal) VALUES (:s, :k, :o, :a, :a, 2091, 1, 3, 2091, 3)",
                "s", invoice, "k", account, "o", opera, "a", amount);
            // Each call adds its own ks_zsz row, so two entries on two accounts give two statement
            // rows, which the test's final query joins by account.
            var total = Id("INSERT INTO ks_zsz (rok, ksiegi, konto) VALUES (2091, 1, :k)", "k", account);
            // The amount goes to wn when opera is 1 and to ma when it is 2; any other opera writes
            // zero on both sides. For example, Entry(invoice, "700-91", 2, 123m) writes wn 0 and
            // ma 123.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, rok_kal, mc_kal, wn, ma) VALUES (:z, 3, 'M', 2091, 3, :w, :m)",
                "z", total, "w", opera == 1 ? amount : 0m, "m", opera == 2 ? amount : 0m);
        }

        [Fact]
        public void Bsr01pf03aCancelsTheInvoiceZeroesItsDocumentsAndEntriesAndTakesThemFromTheTurnover()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, anul) VALUES (91, false)");
            // A second invoice that is never selected; the assertion below expects it to keep anul
            // false and no icolor, so the cancel touches only the chosen invoice.
            var other = Id("INSERT INTO mg_sprzedaz (nr_faktury, anul) VALUES (92, false)");
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:s)", "s", invoice);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, ilosc) VALUES (:d, 5)", "d", document);
            Entry(invoice, "201-91", 1, 123m);
            Entry(invoice, "700-91", 2, 123m);
            var panel = M1Shipped.Open("edenbsr01pf03a", "SR01");

            // Runs item M1BSR01PF03A on the invoice with the answer Yes and returns the dialogs
            // shown as one string, which also serves as each assertion's failure message.
            var dialogs = M1Shipped.Run(panel, invoice, "M1BSR01PF03A", "Yes");

            Assert.True(dialogs.Contains("Czy wykonać anulowanie faktury LABO numer 91 ?") && dialogs.Contains("Anulowanie wykonane."), dialogs);
            // Each row reads number:anul:icolor, with '-' for a null icolor; the cancelled invoice
            // is expected to carry icolor 14 and the other invoice to stay untouched.
            Assert.Equal("91:true:14 92:false:-", EdenHost.Scalar("SELECT string_agg(nr_faktury || ':' || anul || ':' || coalesce(icolor::text, '-'), ' ' ORDER BY id) FROM mg_sprzedaz WHERE id IN (:s, :o)",
                "s", invoice, "o", other));
            // The seeded quantity of 5 on the invoice's document line must be zeroed, so the sum
            // of the lines is 0.
            Assert.Equal(0m, EdenHost.Scalar("SELECT sum(p.ilosc) FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik WHERE v.id_mg_sprzedaz = :s", "s", invoice));
            // The receivable's entry stays at zero, the sales entry goes; the statement keeps neither amount.
            Assert.Equal("201-91:0.00:0.00", EdenHost.Scalar("SELECT string_agg(konto || ':' || kwota || ':' || kwotaw, ' ') FROM ks_dekret WHERE id_mg_sprzedaz = :s", "s", invoice));
            // Both statement rows stay, but wn and ma are zeroed, so the 123 posted on each side
            // is taken out of the turnover.
            Assert.Equal("201-91:0.00:0.00 700-91:0.00:0.00", EdenHost.Scalar("SELECT string_agg(z.konto || ':' || m.wn || ':' || m.ma, ' ' ORDER BY z.konto) FROM ks_zsz z JOIN ks_zsz_m m ON m.id_ks_zsz = z.id WHERE z.rok = 2091 AND z.konto IN ('201-91', '700-91')"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bsr01pf03aRefusesAnInvoiceAlreadyCancelled()
        {
            EdenHost.Connect();
            // Seeded as already cancelled with icolor 3; the assertion below expects icolor to
            // stay 3, so the refusal writes nothing.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, anul, icolor) VALUES (93, true, 3)");
            var panel = M1Shipped.Open("edenbsr01pf03b", "SR01");

            // Same item and same Yes answer as the cancel test; here the refusal message must
            // appear and the completion message must not.
            var dialogs = M1Shipped.Run(panel, invoice, "M1BSR01PF03A", "Yes");

            Assert.True(dialogs.Contains("Faktura była już anulowana.") && !dialogs.Contains("Anulowanie wykonane."), dialogs);
            Assert.Equal(3, Convert.ToInt32(EdenHost.Scalar("SELECT icolor FROM mg_sprzedaz WHERE id = :s", "s", invoice)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void FasdopnapisWritesTheChosenStandardsTextsToTheInvoicesImprints()
        {
            EdenHost.Connect();
            // Two active standards; only the chosen one's two lines should be copied, and the
            // other standard's line 'Inny' must not appear on the invoice.
            var standard = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-P91', 'A')");
            var another = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-P92', 'A')");
            EdenHost.Execute("INSERT INTO mg_nadruki_opis (id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk) VALUES " +
                "(:n, 'B', 2, 8, 9, false, 'Zapłata przelewem'), (:n, 'A', 1, 10, 12, true, 'Dziękujemy'), (:a, 'A', 1, 10, 10, false, 'Inny')", "n", standard, "a", another);
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (94)");
            var panel = M1Shipped.Open("edenfasdopnapis", "SR01");

            // The answer passed is the standard's code, which the item's prompt takes to pick
            // STD-P91.
            var dialogs = M1Shipped.Run(panel, invoice, "M1FASDOPNAPIS", "STD-P91");

            Assert.True(dialogs.Contains("Dopisz standard napisów do faktury"), dialogs);
            // Ordered by pozycja, so A1 comes before B2 even though B was inserted first. Margin,
            // font, bold and text must each come over from the standard as they were seeded.
            Assert.Equal("A1:10:12:true:Dziękujemy B2:8:9:false:Zapłata przelewem", EdenHost.Scalar(
                "SELECT string_agg(pozycja || lporz || ':' || margines || ':' || font || ':' || bold || ':' || nadruk, ' ' ORDER BY pozycja) FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :s", "s", invoice));
            panel.MyForm.Dispose();
        }
            /// <summary>Starts the shipped item as EdenPanels.Click does, but leaves a window it opens to the test.</summary>
        private static void Press(Control root, string itemName)
        {
            // ClickFun names a static method of EdenControlsEventMethods that takes (object,
            // string); it is called with the item and its ClickPar. If no such method exists,
            // GetMethod returns null and the Invoke call throws NullReferenceException.
            var item = (IEdenClickable)EdenPanels.FindItem(root, itemName);
            typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
        }

        [Fact]
        public void Bsr01nadsOpensTheStandardsWhereBsr01nadswWritesTheChosenOnesTextsToTheInvoice()
        {
            EdenHost.Connect();
            var standard = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-P93', 'A')");
            EdenHost.Execute("INSERT INTO mg_nadruki_opis (id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk) VALUES (:n, 'C', 1, 10, 10, false, 'Towar odebrano')", "n", standard);
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (95)");
            var panel = M1Shipped.Open("edenbsr01nads", "SR01");
            // Opens the invoice's SR01NAD detail through item M1SR01NAD; the standards button
            // M1BSR01NADS is then pressed on this detail.
            var imprints = M1Shipped.Spec(panel, invoice, "M1SR01NAD", "SR01NAD");
            string title = null;

            // The standards open in a window of their own; there the standard is chosen and its button started.
            using (var timer = new Timer { Interval = 20 })
            {
                var ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // The first visible CustomPanel is taken as the standards window; until one
                    // appears, each tick does nothing.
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
                    // The timer is stopped first so that no further tick runs while the choose
                    // button works. The title is kept for the assertion, and closing the window
                    // lets the outer Press return.
                    timer.Stop();
                    title = window.Text;
                    Press(window.Panel, "M1BSR01NADSW");
                    window.Close();
                };
                timer.Start();
                Press(imprints, "M1BSR01NADS");
            }

            // A null title here means the standards window never appeared within the retries.
            Assert.Equal("Standardy nadruków", title);
            // The dialogs collected during the run are given as the failure message when the
            // copied imprint does not match.
            Assert.True("C1:Towar odebrano" == Convert.ToString(EdenHost.Scalar("SELECT string_agg(pozycja || lporz || ':' || nadruk, ' ') FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :s", "s", invoice)), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }
    }
}
