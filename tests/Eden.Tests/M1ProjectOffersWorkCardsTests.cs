/*
 * Covers a project's offers and offer lines on the panels opened below PRO00, the work card action
 * on PRO10, and the offer copy; each test inserts its own rows and deletes them in finally. Lines
 * opens the nested panels the way a user reaches them, from the project list to offers to lines.
 * Edit replays a cell edit without the grid: it begins editing, runs routine 1, sets the value,
 * runs routine 3 or the one given, reads the named cells and cancels, so no value it sets is
 * saved. Save instead edits a row and clicks the save button on the offers panel's strip,
 * answering its dialogs.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A project's offers (PRO00P, PRO00PWAL) and an offer's lines (PRO00PT) below the project list PRO00, and BPRO10Z on the work card PRO10 (187_m1_project_offers_lines.sql).</summary>
    [Collection("Eden")]
    public class M1ProjectOffersWorkCardsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The offer's lines as a user opens them: the project's offers by "Oferty", the offer's lines by "Pozycje oferty".</summary>
        private static MyControlPanel Lines(string login, long project, long offer, out MyControlPanel projects)
        {
            // The outer form comes back through the out parameter, because callers dispose it in
            // finally and one test opens another project's offers from it.
            projects = M1Shipped.Open(login, "PRO00");
            var offers = M1Shipped.Spec(projects, project, "M1PRO00P", "PRO00P");
            return M1Shipped.Spec(offers, offer, "M1PRO00PT", "PRO00PT");
        }

        /// <summary>Edits the line's column as a cell edit runs its rule (routine 1, the value, routine 3); returns the fields read, the edit cancelled.</summary>
        private static string Edit(MyControlPanel panel, long id, string column, object value, params string[] read) => Edit(panel, id, column, value, 3, read);

        /// <summary>As Edit, with the column's routine given run after the value is set (2: the check before the cell is left).</summary>
        private static string Edit(MyControlPanel panel, long id, string column, object value, int routine, params string[] read)
        {
            var c = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", id);
            return EdenPanels.WithAnswers(() =>
            {
                c.BeginEdit();
                // Routine 1 runs while the old value is still in the cell, before it is replaced.
                c.RunAlgorCv(1, column);
                c.SetCellValue(column, value);
                c.RunAlgorCv(routine, column);
                // Invariant culture keeps a dot as the decimal point whatever the machine's
                // culture; a null cell becomes an empty string, which gives the trailing space in
                // "0 0 ".
                var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(c.GetCellValue(f), CultureInfo.InvariantCulture)));
                // Cancelled, so every later Edit of the same line starts again from the inserted
                // values.
                c.CancelEdit();
                return text;
            }, "OK");
        }

        [Fact]
        public void Pro00ptCountsTheNetAndGrossValueFromQuantityPriceDiscountAndVatAndThePriceBackFromATypedValue()
        {
            EdenHost.Connect();
            // A 23% VAT rate for the line.
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data) VALUES (:p, '2026-05-04')", "p", project);
            // Quantity 2, price 50 and discount 10% are what each Edit below starts from, since
            // every edit is cancelled.
            var line = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, ilosc, cena, rabat, id_sl_vat) VALUES (:o, 1, 'Montaż', 2, 50, 10, :v)", "o", offer, "v", vat);
            var panel = Lines("edenpro00pt", project, offer, out var projects);
            try
            {
                // 3 x 50 = 150, less 10% = 135, plus 23% VAT = 166.05.
                Assert.Equal("135.00 166.05", Edit(panel, line, "ilosc", 3m, "netto", "brutto"));
                // Back at 2 pieces after the cancelled quantity edit: 2 x 50 = 100 with no
                // discount, plus 23% VAT = 123.00.
                Assert.Equal("100.00 123.00", Edit(panel, line, "rabat", 0m, "netto", "brutto"));
                // A gross 246 is a net 200, before the 10% discount 222.22, for 2 pieces 111.11 each.
                Assert.Equal("111.11 200.00 246.00", Edit(panel, line, "brutto", 246m, "cena", "netto", "brutto"));
                // Typing the net 200 skips the VAT step and reaches the same price and totals as
                // typing the gross 246.
                Assert.Equal("111.11 200.00 246.00", Edit(panel, line, "netto", 200m, "cena", "netto", "brutto"));
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty_spec WHERE id = :l; DELETE FROM produkcja.projekt_oferty WHERE id = :o; DELETE FROM produkcja.projekt WHERE id = :p",
                    "l", line, "o", offer, "p", project);
            }
        }

        [Fact]
        public void Pro00ptCountsThePriceBackFromATypedValueOnALineWithAFullDiscount()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data) VALUES (:p, '2026-05-04')", "p", project);
            // A 100% discount makes the factor 1 - 10% used in the previous test become 1 - 100% =
            // 0, the case this test covers.
            var line = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, ilosc, cena, rabat, id_sl_vat) VALUES (:o, 1, 'Gratis', 2, 40, 100, :v)", "o", offer, "v", vat);
            var panel = Lines("edenpro00ptgratis", project, offer, out var projects);
            try
            {
                EdenHost.Dialogs.Clear();
                // A gross 123 is a net 100, the discount of 100% not taken back: 50 for each of 2 pieces.
                Assert.Equal("50 100.00 123.00", Edit(panel, line, "brutto", 123m, "cena", "netto", "brutto"));
                Assert.Equal("50 100.00 123.00", Edit(panel, line, "netto", 100m, "cena", "netto", "brutto"));
                // Neither path may raise a dialog on the full-discount line.
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty_spec WHERE id = :l; DELETE FROM produkcja.projekt_oferty WHERE id = :o; DELETE FROM produkcja.projekt WHERE id = :p",
                    "l", line, "o", offer, "p", project);
            }
        }

        [Fact]
        public void Pro00ptTakesTheItemsNameUnitAndVatZeroInACurrencyOfferAndKeepsTheItemsUnit()
        {
            EdenHost.Connect();
            var szt = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var kg = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kg')");
            var vat23 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            // Reuses a '0E' rate if one exists; ?? inserts one only when the query returns null.
            var zeroE = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM sl_vat WHERE st_vat = '0E' ORDER BY id LIMIT 1") ?? Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('0E', 0)"));
            // The item has unit szt and the 23% rate, so the line's 0E rate below cannot come from
            // the item.
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('OF-1', 'Wiązka 4m', :j, :v)", "j", szt, "v", vat23);
            var currency = Id("INSERT INTO ks_waluta (symbw) VALUES ('EUR')");
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            // The currency on the offer is what the test name ties to rate 0E instead of the
            // item's 23%.
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, id_ks_waluta) VALUES (:p, :w)", "p", project, "w", currency);
            // An empty line, so every value read after the item is chosen was filled by the rules.
            var line = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz) VALUES (:o, 1)", "o", offer);
            var panel = Lines("edenpro00ptslin", project, offer, out var projects);
            try
            {
                // Expected: the item's name, its unit's id, the 0E rate's id and price 0, joined
                // by spaces.
                Assert.Equal($"Wiązka 4m {szt} {zeroE} 0", Edit(panel, line, "id_mg_slin", item, "nazwa", "id_mg_jmiar", "id_sl_vat", "cena"));
                // Stores the item and unit in the database as a saved line would have them;
                // ReloadData lets the panel see them before the unit change.
                EdenHost.Execute("UPDATE produkcja.projekt_oferty_spec SET id_mg_slin = :i, id_mg_jmiar = :j WHERE id = :l", "i", item, "j", szt, "l", line);
                panel.ControlPanelController.ReloadData(true);
                EdenHost.Dialogs.Clear();
                // Trying kg on a line tied to an item: the unit read back is still szt's id.
                Assert.Equal(szt.ToString(), Edit(panel, line, "id_mg_jmiar", kg, "id_mg_jmiar"));
                // The message is matched exactly, including its two spaces.
                Assert.Contains("Nie można zmienić jednostki miary  przy danym indeksie", Dialogs);
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty_spec WHERE id = :l; DELETE FROM produkcja.projekt_oferty WHERE id = :o; DELETE FROM produkcja.projekt WHERE id = :p",
                    "l", line, "o", offer, "p", project);
            }
        }

        [Fact]
        public void Pro00ptRefusesEditingAClosedProjectsLinesAndDeletingALineWithAWarehouseDocument()
        {
            EdenHost.Connect();
            // Status 100 is a closed project and 5 an open one; each gets one offer and one line.
            var closed = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 100)");
            var open = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            var closedOffer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt) VALUES (:p)", "p", closed);
            var openOffer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt) VALUES (:p)", "p", open);
            var closedLine = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa) VALUES (:o, 1, 'Projekt')", "o", closedOffer);
            var issued = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, pw) VALUES (:o, 1, 'Wydany', true)", "o", openOffer);
            // The line marked pw and listed in mg_velsavik_pozycje under 'oferty_spec' stands for
            // a line with a warehouse document.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (name_table, id_table) VALUES ('oferty_spec', :l)", "l", issued);
            // Opened on the closed project's offer, so the first edit is refused.
            var panel = Lines("edenpro00ptzam", closed, closedOffer, out var projects);
            try
            {
                EdenPanels.SelectRow(panel, "id", closedLine);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                Assert.False(panel.ControlPanelController.IsEdit);

                // The same project list is reused to reach the open project's offers and lines;
                // panel now points there.
                var offers = M1Shipped.Spec(projects, open, "M1PRO00P", "PRO00P");
                panel = M1Shipped.Spec(offers, openOffer, "M1PRO00PT", "PRO00PT");
                // The open offer's only line is current, and its edit must be allowed before the
                // delete is tried.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
                // Cancelled so the delete below starts outside edit mode.
                panel.ControlPanelController.CancelEdit();
                EdenPanels.SelectRow(panel, "id", issued);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Istnieje  utworzony dokument magazynowy do tej pozycji", Dialogs);
                // The line still exists after the refused delete.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt_oferty_spec WHERE id = :l", "l", issued)));
            }
            finally
            {
                projects.MyForm.Dispose();
                // The warehouse entry and the lines go before the offers and projects they point
                // to.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE name_table = 'oferty_spec' AND id_table = :i; " +
                    "DELETE FROM produkcja.projekt_oferty_spec WHERE id IN (:a, :i); DELETE FROM produkcja.projekt_oferty WHERE id IN (:c, :d); DELETE FROM produkcja.projekt WHERE id IN (:e, :f)",
                    "a", closedLine, "i", issued, "c", closedOffer, "d", openOffer, "e", closed, "f", open);
            }
        }
    
        [Fact]
        public void Pro00pwalDropsTheRateOfAnotherCurrencyTakesTheTablesRateAndRefusesSavingACurrencyWithoutARate()
        {
            EdenHost.Connect();
            var eur = Id("INSERT INTO ks_waluta (symbw) VALUES ('EUR')");
            var usd = Id("INSERT INTO ks_waluta (symbw) VALUES ('USD')");
            // EUR's table 7 gives 4.25 on 2026-05-04; the rated offer holds table 5 at 4.3 for
            // that date, so choosing table 7 must replace its rate.
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:w, '2026-05-04', 7, 4.25)", "w", eur);
            var vat23 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var zeroE = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM sl_vat WHERE st_vat = '0E' ORDER BY id LIMIT 1") ?? Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('0E', 0)"));
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            var rated = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data, id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:p, '2026-05-01', :w, '2026-05-04', 5, 4.3)", "p", project, "w", eur);
            // USD has no rate row and the offer's rate is 0, which the save must refuse.
            var unrated = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data, id_ks_waluta, kurs) VALUES (:p, '2026-05-02', :w, 0)", "p", project, "w", usd);
            // A line at 23%, so saving the EUR offer can ask to move its lines to 0E.
            var line = Id("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, id_sl_vat) VALUES (:o, 1, 'Montaż', :v)", "o", rated, "v", vat23);
            var projects = M1Shipped.Open("edenpro00pwal", "PRO00");
            try
            {
                var offers = M1Shipped.Spec(projects, project, "M1PRO00PWAL", "PRO00PWAL");
                // Routine 2, the check before the cell is left: table 7 looks up EUR's rate, read
                // as 4.2500.
                Assert.Equal("4.2500", Edit(offers, rated, "nr_tabeli", (short)7, 2, "kurs"));
                // Switching the rated offer to USD drops its rate: kurs and nr_tabeli become 0 and
                // data_kurs is empty.
                Assert.Equal("0 0 ", Edit(offers, rated, "id_ks_waluta", usd, 2, "kurs", "nr_tabeli", "data_kurs"));

                // Saving the USD offer with rate 0; OK closes the refusal.
                Save(offers, unrated, "OK");
                Assert.Contains("Brak kursu", Dialogs);
                // The currency cell is emptied on the panel while the stored row keeps USD, so the
                // refused save wrote nothing.
                Assert.Equal("", Convert.ToString(offers.ControlPanelController.GetCellValue("id_ks_waluta")));
                Assert.Equal(usd, Convert.ToInt64(EdenHost.Scalar("SELECT id_ks_waluta FROM produkcja.projekt_oferty WHERE id = :o", "o", unrated)));
                // Leaves edit mode before the next Save selects another row.
                offers.ControlPanelController.CancelEdit();
                // Yes answers the question about switching the lines' VAT, which the next two
                // assertions check.
                Save(offers, rated, "Yes");
                Assert.Contains("Czy zmienić stawkę VAT na pozycjach na 0E", Dialogs);
                // The stored line now has the 0E rate, so the Yes was acted on and saved.
                Assert.Equal(zeroE, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM produkcja.projekt_oferty_spec WHERE id = :l", "l", line)));
            }
            finally
            {
                projects.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty_spec WHERE id = :l; DELETE FROM produkcja.projekt_oferty WHERE id IN (:a, :b); DELETE FROM produkcja.projekt WHERE id = :p",
                    "l", line, "a", rated, "b", unrated, "p", project);
            }
        }

        [Fact]
        public void Bpro10zMovesTheCurrentWorkCardToTheOpenProjectChosen()
        {
            EdenHost.Connect();
            // Both projects share this register, year and second number and differ only by
            // nr_projekt.
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('K')");
            var old = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, status, id_projekt_rejestr) VALUES (2026, 9101, 1, 5, :r)", "r", register);
            var target = Id("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, status, id_projekt_rejestr) VALUES (2026, 9102, 1, 5, :r)", "r", register);
            var moved = Id("INSERT INTO produkcja.projekt_praca (data, id_projekt, opis) VALUES (current_date, :p, 'Cięcie')", "p", old);
            // A second card on the old project, to show that only the card the action runs on
            // moves.
            var kept = Id("INSERT INTO produkcja.projekt_praca (data, id_projekt, opis) VALUES (current_date, :p, 'Gięcie')", "p", old);
            var panel = M1Shipped.Open("edenbpro10z", "PRO10");
            try
            {
                // Runs the action on the card to move, with the target project's id given as text.
                M1Shipped.Run(panel, moved, "M1BPRO10Z", target.ToString());

                Assert.Equal(target, Convert.ToInt64(EdenHost.Scalar("SELECT id_projekt FROM produkcja.projekt_praca WHERE id = :k", "k", moved)));
                // The other card stays on the old project.
                Assert.Equal(old, Convert.ToInt64(EdenHost.Scalar("SELECT id_projekt FROM produkcja.projekt_praca WHERE id = :k", "k", kept)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM produkcja.projekt_praca WHERE id IN (:a, :b); DELETE FROM produkcja.projekt WHERE id IN (:c, :d); DELETE FROM produkcja.projekt_rejestr WHERE id = :r",
                    "a", moved, "b", kept, "c", old, "d", target, "r", register);
            }
        }

        [Fact]
        public void Bpro00pcopyCopiesTheOfferWithItsLinesAsTheKindChosenButNotInAClosedProject()
        {
            EdenHost.Connect();
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 5)");
            var closed = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2026, 100)");
            // The kind OF and description Brama are what the check expects to see again on the
            // copy of kind ZAM.
            var offer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data, rodzaj, opis) VALUES (:p, '2026-06-01', 'OF', 'Brama')", "p", project);
            var closedOffer = Id("INSERT INTO produkcja.projekt_oferty (id_projekt, data, rodzaj) VALUES (:p, '2026-06-01', 'OF')", "p", closed);
            // Two lines with whole quantities and prices, so round() in the check prints them
            // without decimals.
            EdenHost.Execute("INSERT INTO produkcja.projekt_oferty_spec (id_projekt_oferty, lporz, nazwa, ilosc, cena) VALUES (:o, 1, 'Brama', 1, 900), (:o, 2, 'Montaż', 2, 150)", "o", offer);
            var kinds = Id("INSERT INTO firma_slownik (kods) VALUES ('PROPISMA')");
            // The dictionary PROPISMA gets the kind ZAM, the kind passed to the copy below.
            EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) VALUES (:s, 'ZAM', 'Zamówienie')", "s", kinds);
            var projects = M1Shipped.Open("edenbpro00pcopy", "PRO00");
            try
            {
                var offers = M1Shipped.Spec(projects, project, "M1PRO00P", "PRO00P");
                M1Shipped.Run(offers, offer, "M1BPRO00PCOPY", "ZAM");
                // Builds one text per offer of the project from its kind, description and lines in
                // lporz order, and joins them sorted; the copy appears as the ZAM entry with the
                // same lines.
                Assert.Equal("OF Brama: Brama 1 900, Montaż 2 150 | ZAM Brama: Brama 1 900, Montaż 2 150", Convert.ToString(EdenHost.Scalar(
                    "SELECT string_agg(x, ' | ' ORDER BY x) FROM (SELECT o.rodzaj || ' ' || o.opis || ': ' || string_agg(s.nazwa || ' ' || round(s.ilosc) || ' ' || round(s.cena), ', ' ORDER BY s.lporz) x " +
                    "FROM produkcja.projekt_oferty o JOIN produkcja.projekt_oferty_spec s ON s.id_projekt_oferty = o.id WHERE o.id_projekt = :p GROUP BY o.id) y", "p", project)));

                offers = M1Shipped.Spec(projects, closed, "M1PRO00P", "PRO00P");
                // Run returns text here that must hold the closed-project refusal.
                Assert.Contains("Projekt zamknięty", M1Shipped.Run(offers, closedOffer, "M1BPRO00PCOPY", "OK"));
                // The closed project still has its one offer, so no copy was made.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt_oferty WHERE id_projekt = :p", "p", closed)));
            }
            finally
            {
                projects.MyForm.Dispose();
                // Lines are deleted through their offers' project, so copies made by the action
                // are removed too.
                EdenHost.Execute("DELETE FROM produkcja.projekt_oferty_spec WHERE id_projekt_oferty IN (SELECT id FROM produkcja.projekt_oferty WHERE id_projekt IN (:p, :c)); " +
                    "DELETE FROM produkcja.projekt_oferty WHERE id_projekt IN (:p, :c); DELETE FROM produkcja.projekt WHERE id IN (:p, :c); " +
                    "DELETE FROM firma_slownik_poz WHERE id_firma_slownik = :s; DELETE FROM firma_slownik WHERE id = :s", "p", project, "c", closed, "s", kinds);
            }
        }

        /// <summary>Edits the row and saves it unchanged by the panel's own save button, answering the dialogs.</summary>
        private static void Save(MyControlPanel panel, long id, params string[] answers)
        {
            EdenPanels.SelectRow(panel, "id", id);
            // The edit is begun before the dialogs are cleared, so only messages raised by the
            // save are kept.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), "TBSTDSAVE", answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }
    }
}
