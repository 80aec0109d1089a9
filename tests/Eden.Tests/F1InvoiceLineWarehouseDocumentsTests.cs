/*
 * Tests links between purchase invoice lines in ks_faz_poz and warehouse receipts in mg_velsavik
 * with their items in mg_velsavik_pozycje, driven from ZR01's line panel. Lines, Items and Tab
 * reach nested panels the way a tool strip or tab click does, and Links reads the invoice's
 * dekret_mg_fz rows as one string. Three tests pin M1's month in iksys.moduly to month 3 and
 * restore it in finally, because which receipts count as archived depends on it. The tests cover
 * linking, detaching, deleting, refused edits and the nets carried back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's purchase invoices: a line's warehouse receipt chosen in ZAR01DODPZ (its items ZAR01DODPZPOZ) and linked by ZARPZDODAJ2, detached by ZARPZODLACZ and deleted by ZARPZKASUJ, from the lines' tool strip, the receipt's items ZAR01SPECMG_PZ, and the line's receipt drawn on the invoice lines' tab ZAR01PZ (AvZakup, ZaFunkcje), the invoice's links kept by mg.mg_faz_pz_dodaj.</summary>
    [Collection("Eden")]
    public class F1InvoiceLineWarehouseDocumentsTests
    {
        /// <summary>
        /// Appends RETURNING id and passes the name/value pairs through, so callers give a bare
        /// INSERT.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Builds one 'netto_fz netto_mg netto_mg3' triple per link row, joined with '|'. With no
        /// rows string_agg yields null, and coalesce turns that into '-'.
        /// </summary>
        private static string Links(long invoice) => Convert.ToString(EdenHost.Scalar(
            "SELECT coalesce(string_agg(netto_fz || ' ' || netto_mg || ' ' || netto_mg3, '|'), '-') FROM dekret_mg_fz WHERE id_ks_faz = :f", "f", invoice));

        /// <summary>The invoice's lines as ZR01's tool strip opens them.</summary>
        private static MyControlPanel Lines(long invoice)
        {
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            // F1ZR01POZ opens the lines on a tab, and DoEvents lets that tab be built before
            // FindBottomControl searches it for ZAR01SPEC.
            EdenPanels.Click(invoices, "F1ZR01POZ");
            Application.DoEvents();
            var lines = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC") as MyControlPanel;
            Assert.NotNull(lines);
            // Cleared so the callers' dialog counts start from zero.
            EdenHost.Dialogs.Clear();
            return lines;
        }

        [Fact]
        public void Zarpzdodaj2LinksTheReceiptChosenForTheLine()
        {
            F1AlgorTests.LogIn();
            // Adds an M1 row only when none exists, so there is a row to save and pin.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            // Packs year and month into one number, year × 100 + month, so month 3 of 2026 gives
            // 202603; finally unpacks it with / 100 and % 100.
            var saved = EdenHost.Scalar("SELECT rok_kal * 100 + mc_kal FROM iksys.moduly WHERE modul = 'M1' LIMIT 1");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3 WHERE modul = 'M1'");
            try
            {
                var store = Id("INSERT INTO mg_magazyny DEFAULT VALUES");
                // The store and document kind need only exist for the line and receipt to point at
                // them.
                var kind = Id("INSERT INTO mg_dowody DEFAULT VALUES");
                var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
                var contractor = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
                // zlepr and the contractor are the values the receipt is expected to take over
                // once linked.
                var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, kwota, zlepr, anul, id_kontr_perso) VALUES ('FZ/PZ/1', 2026, 24.60, 'Z/77', false, :k)",
                    "k", contractor);
                // The line and the receipt name different vehicles: the user picks the receipt's.
                var truck = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, nr_boczny, opis) VALUES ('TK 1001', '11', 'Wywrotka')");
                var tractor = Id("INSERT INTO zallelor_slurz (nr_rejestracyjny, nr_boczny, opis) VALUES ('TK 1002', '12', 'Ciągnik')");
                var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, roz_pz, id_mg_magazyny, id_mg_dowody, id_sl_vat, k_netto, id_zallelor_slurz) VALUES (:f, 'Śruby', true, :m, :d, :v, 20, :t)",
                    "f", invoice, "m", store, "d", kind, "v", vat, "t", truck);
                var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, numer, opis, id_zallelor_slurz) VALUES (:m, :d, 2026, 3, 5, 'PZ 5', :t)",
                    "m", store, "d", kind, "t", tractor);
                // Quantity 2 at cena0 10 and cena3 15, so the line should later show netto_pz 20
                // and netto_pz3 30.
                EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, cena0, cena3, id_sl_vat) VALUES (:r, '1', 2, 10, 15, :v)", "r", receipt, "v", vat);
                // A receipt of an archived M1 month is not offered.
                Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, numer) VALUES (:m, :d, 2026, 1, 6)", "m", store, "d", kind);

                var lines = Lines(invoice);
                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.Click(lines, "F1ZAR01DODPZ");
                Application.DoEvents();
                var receipts = DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "ZAR01DODPZ") as MyControlPanel;
                Assert.NotNull(receipts);
                // Only the month 3 receipt is offered; the month 1 receipt falls before M1's
                // month.
                Assert.Equal(1, receipts.ControlPanelController.Count);
                EdenPanels.SelectRow(receipts, "id", receipt);
                EdenHost.Dialogs.Clear();
                // The first answer is the tractor's id, the vehicle picked for the receipt, and OK
                // closes the success message: two dialogs in all.
                EdenPanels.Click(receipts, "F1ZARPZDODAJ2", tractor.ToString(), "OK");
                Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Dokument został dołączony!"), Dialogs());
                // The line takes the receipt, the nets 2 × 10 and 2 × 15, and the tractor in place
                // of the truck.
                Assert.Equal(receipt + " 20.00 30.00 " + tractor, EdenHost.Scalar("SELECT id_mg_velsavik || ' ' || netto_pz || ' ' || netto_pz3 || ' ' || id_zallelor_slurz FROM ks_faz_poz WHERE id = :l", "l", line));
                // The receipt takes the invoice, its zlepr and its contractor, keeps its own opis,
                // and its item points at the line.
                Assert.Equal(invoice + " Z/77 " + contractor + " PZ 5 " + line, EdenHost.Scalar("SELECT v.id_ks_faz || ' ' || v.zlepr || ' ' || v.id_kontr_perso || ' ' || v.opis || ' ' || p.id_ks_faz_poz " +
                    "FROM mg_velsavik v JOIN mg_velsavik_pozycje p ON p.id_mg_velsavik = v.id WHERE v.id = :r", "r", receipt));
                // netto_fz 20 equals the line's k_netto, while netto_mg and netto_mg3 equal the
                // receipt's 20 and 30.
                Assert.Equal("20.00 20.00 30.00", Links(invoice));
                lines.MyForm.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, putting M1's month back from the packed
                // value.
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :s / 100, mc_kal = :s % 100 WHERE modul = 'M1'", "s", saved);
            }
        }

        [Fact]
        public void Zar01dodpzpozKeepsTheItemsOfAReceiptOfAClosedMonth()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            var saved = EdenHost.Scalar("SELECT rok_kal * 100 + mc_kal FROM iksys.moduly WHERE modul = 'M1' LIMIT 1");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3 WHERE modul = 'M1'");
            try
            {
                var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/PZ/6', 2026)");
                // Month 2 is before M1's pinned month 3, so this receipt counts as closed.
                var receipt = Id("INSERT INTO mg_velsavik (rok_kal, mc_kal, numer) VALUES (2026, 2, 31)");
                var item = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, ilosc, cena0) VALUES (:r, 1, 4)", "r", receipt);
                var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik) VALUES (:f, 'Luty', :r)", "f", invoice, "r", receipt);
                var lines = Lines(invoice);
                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.Click(lines, "F1ZAR01DODPZ");
                Application.DoEvents();
                var receipts = DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "ZAR01DODPZ") as MyControlPanel;
                Assert.NotNull(receipts);
                // The receipt's items are reached through the receipts panel's tab with that
                // title.
                var items = Tab(receipts, "Pozycje dokumentu magazynowego", "ZAR01DODPZPOZ");
                EdenPanels.SelectRow(items, "id", item);
                EdenHost.Dialogs.Clear();
                // Starts editing the way a user's edit would, with its one dialog answered by OK.
                EdenPanels.WithAnswers(() => { items.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.False(items.ControlPanelController.IsEdit);
                // Exactly one dialog appears, the refusal, and editing is not entered.
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Miesiąc archiwalny w magazynie."), Dialogs());
                lines.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :s / 100, mc_kal = :s % 100 WHERE modul = 'M1'", "s", saved);
            }
        }

        [Fact]
        public void ZarpzodlaczAndZarpzkasujRefuseACancelledInvoiceAndDetachOrDeleteTheReceipt()
        {
            F1AlgorTests.LogIn();
            var cancelled = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/PZ/2', 2026, true)");
            var receipt = Id("INSERT INTO mg_velsavik (numer, opis) VALUES (7, 'PZ 7')");
            // A line of a cancelled invoice, used to see detaching refused.
            var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik, roz_pz, netto_pz) VALUES (:f, 'Farba', :r, true, 12)", "f", cancelled, "r", receipt);
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/PZ/3', 2026, false)");
            // kept is the receipt to be detached and gone the one to be deleted. Each has one item
            // and one dekret_mg_fz link to the invoice.
            var kept = Id("INSERT INTO mg_velsavik (numer, id_ks_faz, zlepr) VALUES (8, :f, 'Z/8')", "f", invoice);
            var gone = Id("INSERT INTO mg_velsavik (numer, id_ks_faz) VALUES (9, :f)", "f", invoice);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, cena0, cena3) VALUES (:k, '1', 1, 12, 14), (:g, '1', 1, 5, 6)", "k", kept, "g", gone);
            var first = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik, roz_pz, netto_pz) VALUES (:f, 'Farba', :r, true, 12)", "f", invoice, "r", kept);
            var second = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik, roz_pz, netto_pz) VALUES (:f, 'Pędzel', :r, true, 5)", "f", invoice, "r", gone);
            EdenHost.Execute("INSERT INTO dekret_mg_fz (id_ks_faz, id_mg_velsavik, netto_fz) VALUES (:f, :k, 12), (:f, :g, 5)", "f", invoice, "k", kept, "g", gone);
            // Opens the cancelled invoice's lines first; that form is disposed before the second
            // invoice's lines are opened.
            var lines = Lines(cancelled);
            EdenPanels.SelectRow(lines, "id", line);
            EdenPanels.Click(lines, "F1ZARPZODLACZ", "OK");
            // Only one dialog appears: the cancelled invoice is refused before any question, and
            // the line keeps its receipt.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Faktura anulowana."), Dialogs());
            Assert.Equal(receipt, Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_velsavik FROM ks_faz_poz WHERE id = :l", "l", line)));
            lines.MyForm.Dispose();

            lines = Lines(invoice);

            EdenPanels.SelectRow(lines, "id", first);
            EdenPanels.Click(lines, "F1ZARPZODLACZ", "Yes", "OK");
            // Yes confirms and OK closes the result, so the result is the second dialog.
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Dokument magazynowy został odłączony"), Dialogs());
            // Detaching empties the line's receipt and sets roz_pz false, shown as f through
            // ::text::char. It sets netto_pz to 0 and clears the receipt's invoice and zlepr.
            Assert.Equal("- f 0", EdenHost.Scalar("SELECT coalesce(id_mg_velsavik::text, '-') || ' ' || roz_pz::text::char || ' ' || netto_pz::int FROM ks_faz_poz WHERE id = :l", "l", first));
            Assert.Equal("- -", EdenHost.Scalar("SELECT coalesce(id_ks_faz::text, '-') || ' ' || coalesce(zlepr, '-') FROM mg_velsavik WHERE id = :r", "r", kept));

            EdenPanels.SelectRow(lines, "id", second);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(lines, "F1ZARPZKASUJ", "Yes", "Yes", "OK");
            // Deleting asks twice before reporting its result, so the result is the third dialog.
            Assert.True(EdenHost.Dialogs.Count == 3 && EdenHost.Dialogs[2].Contains("Dokument magazynowy został usunięty"), Dialogs());
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id = :r", "r", gone)));
            // '-' means no dekret_mg_fz rows are left for the invoice once both receipts are
            // detached or deleted.
            Assert.Equal("-", Links(invoice));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Zar01specmgPzKeepsItemsOfClosedMonthsAndCarriesTheItemsNetToTheLine()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            var saved = EdenHost.Scalar("SELECT rok_kal * 100 + mc_kal FROM iksys.moduly WHERE modul = 'M1' LIMIT 1");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3 WHERE modul = 'M1'");
            try
            {
                var kind = Id("INSERT INTO mg_dowody (opera) VALUES ('1')");
                var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('8', 8)");
                var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/PZ/4', 2026, false)");
                // The February receipt is before M1's month 3; the March receipt is in it.
                var closed = Id("INSERT INTO mg_velsavik (id_mg_dowody, rok_kal, mc_kal, numer) VALUES (:d, 2026, 2, 11)", "d", kind);
                var open = Id("INSERT INTO mg_velsavik (id_mg_dowody, rok_kal, mc_kal, numer) VALUES (:d, 2026, 3, 12)", "d", kind);
                var bare = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_dowody) VALUES (:f, 'Bez PZ', :d)", "f", invoice, "d", kind);
                // old and line name the kind, a receipt and the VAT rate, while bare names only
                // the kind.
                var old = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_dowody, id_mg_velsavik, id_sl_vat) VALUES (:f, 'Luty', :d, :r, :v)",
                    "f", invoice, "d", kind, "r", closed, "v", vat);
                var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_dowody, id_mg_velsavik, id_sl_vat) VALUES (:f, 'Marzec', :d, :r, :v)",
                    "f", invoice, "d", kind, "r", open, "v", vat);
                var item = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, cena0, cena3, id_sl_vat, id_ks_faz_poz) VALUES (:r, '1', 3, 1.335, 2, :v, :l)",
                    "r", closed, "v", vat, "l", old);
                // March's items: opera 1 has 10 at prices 5 and 7, and opera 2 has 2 at the same
                // prices.
                Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, cena0, cena3, id_sl_vat, id_ks_faz_poz) VALUES (:r, '1', 10, 5, 7, :v, :l), (:r, '2', 2, 5, 7, :v, :l)",
                    "r", open, "v", vat, "l", line);
                var lines = Lines(invoice);

                // A line with no receipt takes no items.
                var items = Items(lines, bare);
                // The items panel still opens for the bare line, but AddNew is refused after two
                // dialogs answered with OK, the second naming the missing receipt.
                EdenPanels.WithAnswers(() => { items.ControlPanelController.AddNew(); return true; }, "OK", "OK");
                Assert.False(items.ControlPanelController.IsEdit);
                Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[1].Contains("Brak dokumentu magazynowego dla tej pozycji!"), Dialogs());

                // An item of a receipt of February, which M1 has closed, is not edited.
                items = Items(lines, old);
                EdenPanels.SelectRow(items, "id", item);
                EdenPanels.WithAnswers(() => { items.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.False(items.ControlPanelController.IsEdit);
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Miesiąc archiwalny-Magazyn"), Dialogs());

                // Closing the items of March's receipt carries their net (a return negative) to the line and the invoice's link.
                items = Items(lines, line);
                // Traced: netto_pz is 10 × 5 − 2 × 5 = 40 and netto_pz3 is 10 × 7 − 2 × 7 = 56.
                items.ControlPanelController.RunAlgorAv(2);
                Assert.Equal("40.00 56.00", EdenHost.Scalar("SELECT netto_pz || ' ' || netto_pz3 FROM ks_faz_poz WHERE id = :l", "l", line));
                // The link row gets the same 40 and 56 as netto_mg and netto_mg3, and netto_fz 40
                // as well.
                Assert.Equal("40.00 40.00 56.00", Links(invoice));
                lines.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :s / 100, mc_kal = :s % 100 WHERE modul = 'M1'", "s", saved);
            }
        }

        [Fact]
        public void Zar01pzDrawsTheLinesReceipt()
        {
            F1AlgorTests.LogIn();
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/PZ/5', 2026)");
            var receipt = Id("INSERT INTO mg_velsavik (numer) VALUES (21)");
            // Two items: 3 × 1.25 + 2 × 10 = 23.75 at cena0, 3 × 2 + 2 × 12.5 = 31 at cena3, and
            // quantity 3 + 2 = 5.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, ilosc, cena0, cena3) VALUES (:r, 3, 1.25, 2), (:r, 2, 10, 12.5)", "r", receipt);
            var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik, k_netto) VALUES (:f, 'Kable', :r, 23.75)", "f", invoice, "r", receipt);
            // Opened straight from its own menu item rather than through ZR01's tool strip.
            var lines = F1AlgorTests.OpenPanel("MMF1ZAR01POZ", "ZAR01POZ");
            EdenPanels.SelectRow(lines, "id", line);
            var document = Tab(lines, "Dokument magazynowy", "ZAR01PZ");
            // The receipt's quantity, values at purchase and retail prices.
            var drawn = document.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel.Trim()).ToList();
            // Each expected text must appear among the drawn labels; their order and position are
            // not checked.
            Assert.True(new[] { "Wartość dokumentu", "Ilość:", "5.00", "23.75", "31.00" }.All(drawn.Contains), string.Join(" | ", drawn));
            lines.MyForm.Dispose();
        }

        /// <summary>The panel's tab of that title, selected as the user selects it, and its panel.</summary>
        private static MyControlPanel Tab(MyControlPanel panel, string title, string name)
        {
            var tabs = (MyTabControlAdv)panel.Panel2.Controls["TabControl"];
            // Single throws unless exactly one page has that title.
            tabs.SelectedTab = tabs.TabPages.Cast<Syncfusion.Windows.Forms.Tools.TabPageAdv>().Single(p => p.Text == title);
            // Pumps window messages so the newly selected page's panel exists before the search.
            Application.DoEvents();
            var found = DalvofenBuilder.FindBottomControl(tabs.SelectedTab, name) as MyControlPanel;
            Assert.NotNull(found);
            return found;
        }

        /// <summary>The items of the line's receipt as the lines' tool strip opens them.</summary>
        private static MyControlPanel Items(MyControlPanel lines, long line)
        {
            EdenPanels.SelectRow(lines, "id", line);
            // The click's one dialog is answered with OK. The dialogs are cleared afterwards so
            // tests count only their own.
            EdenPanels.Click(lines, "F1ZAR01SPECMG_PZ", "OK");
            Application.DoEvents();
            var items = DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "ZAR01SPECMG_PZ") as MyControlPanel;
            Assert.NotNull(items);
            EdenHost.Dialogs.Clear();
            return items;
        }
    }
}
