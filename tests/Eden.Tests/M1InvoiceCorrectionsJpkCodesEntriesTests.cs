/*
 * Drives the detail panels below SR01, and the SR03 panel, through their shipped buttons and
 * controllers: AddNew, BeginEdit, SetCellValue, Save, Delete, row selection, algorithms and a
 * report, each with scripted dialog answers. Every test seeds its own rows, opens the panel, acts,
 * and checks both the dialogs and the tables. Do runs an action under EdenPanels.WithAnswers and
 * returns only the dialogs it raised. Save wraps Do with the panel's window active and its grid
 * focused. Drawn reads the texts painted on a panel's picture box. Each test disposes the main
 * form in a finally block, so a failed assertion does not leave the window open for the next test
 * of the shared collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The invoice's panels below SR01 opened by their shipped buttons (216_m1_invoice_corrections_jpk_codes_entries.sql):
    /// the corrected invoice SR01KOR, the JPK codes SR01JPK, the entries SR01DEK, the sales posting schemes SPLDEKR; and the sales documents SR03.</summary>
    [Collection("Eden")]
    public class M1InvoiceCorrectionsJpkCodesEntriesTests
    {
        /// <summary>
        /// Appends RETURNING id so Scalar yields the new key; the arguments alternate parameter
        /// name and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Dialogs are cleared first, so the returned string holds only those raised by this
        /// action, joined by " | ". The lambda returns true only to fit WithAnswers' function
        /// parameter, and that result is not used.
        /// </summary>
        private static string Do(Action action, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { action(); return true; }, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>Saves the panel's edited row as the save item does, with the panel's window active and its grid focused.</summary>
        private static string Save(MyControlPanel panel, params string[] answers)
        {
            // The active window is set before the save and reset to IntPtr.Zero afterwards, so
            // later steps do not run with this panel's window still active.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            var dialogs = Do(() => panel.ControlPanelController.Save(panel), answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return dialogs;
        }

        /// <summary>
        /// Only painter entries flagged IsText are kept, each label converted to a string.
        /// </summary>
        private static string[] Drawn(MyControlPanel panel) => panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => Convert.ToString(p.TextLabel)).ToArray();

        [Fact]
        public void Sr01korIsAddedOnlyToAKindKInvoiceWithoutAJournalNumber()
        {
            EdenHost.Connect();
            // Kind F with one entry, which the test expects to go once the invoice is turned into
            // kind K.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj) VALUES (7101, 'F')");
            // Already kind K, but it carries a journal number, lp_dz 15, which is expected to
            // refuse any correction.
            var journalled = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, lp_dz) VALUES (7102, 'K', 15)");
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, konto, opera, kwota) VALUES (:s, '201-71', 1, 10)", "s", invoice);
            var panel = M1Shipped.Open("edensr01kora", "SR01");
            try
            {
                var corrections = M1Shipped.Spec(panel, journalled, "M1SR01KOR", "SR01KOR");
                var dialogs = Do(() => corrections.ControlPanelController.AddNew(), "OK");
                // The refusal is answered with OK, and the controller must not be left in edit
                // mode.
                Assert.True(dialogs.Contains("Nie można dodać rekordu do faktury, która ma  lp dziennika") && !corrections.ControlPanelController.IsEdit, dialogs);

                // Not of kind K: declined, the add is refused and the invoice kept; accepted, it becomes K and loses its entries.
                EdenPanels.SelectRow(panel, "id", invoice);
                dialogs = Do(() => corrections.ControlPanelController.AddNew(), "No");
                Assert.True(dialogs.Contains("Przed dodaniem faktury korygowanej") && !corrections.ControlPanelController.IsEdit, dialogs);
                // "F:1" means the kind is unchanged and the one seeded entry is still there after
                // the No answer.
                Assert.Equal("F:1", EdenHost.Scalar("SELECT rodzaj || ':' || (SELECT count(*) FROM ks_dekret WHERE id_mg_sprzedaz = s.id) FROM mg_sprzedaz s WHERE id = :s", "s", invoice));
                // With Yes, the add goes ahead and the new row is linked to the invoice.
                dialogs = Do(() => corrections.ControlPanelController.AddNew(), "Yes");
                Assert.True(corrections.ControlPanelController.IsEdit, dialogs);
                Assert.Equal(invoice, Convert.ToInt64(corrections.ControlPanelController.GetCellValue("id_mg_sprzedaz")));
                corrections.ControlPanelController.CancelEdit();
                // Even after CancelEdit the invoice is K with 0 entries, so the conversion happens
                // before the add and cancelling the row does not undo it.
                Assert.Equal("K:0", EdenHost.Scalar("SELECT rodzaj || ':' || (SELECT count(*) FROM ks_dekret WHERE id_mg_sprzedaz = s.id) FROM mg_sprzedaz s WHERE id = :s", "s", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01korTakesTheCorrectedInvoicesNumberChecksTheSaveAndWritesItsDateOfSale()
        {
            EdenHost.Connect();
            // The corrected invoice is gross ('B') and the correcting one net ('N'), so the first
            // save hits the gross/net check.
            var corrected = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, netto_brutto, d_dowodu, nr_dowodu, d_sprzedazy) VALUES (7201, 'F', 'B', '2072-05-12', 'FV 7201/72', '2072-05-10')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, netto_brutto, d_sprzedazy) VALUES (7202, 'K', 'N', '2072-06-01')");
            // A row added in a detail gets no id from the host (a known limit): the correction is inserted, then edited.
            var correction = Id("INSERT INTO mg_korekty (id_mg_sprzedaz) VALUES (:s)", "s", invoice);
            var panel = M1Shipped.Open("edensr01korb", "SR01");
            try
            {
                var corrections = M1Shipped.Spec(panel, invoice, "M1SR01KOR", "SR01KOR");
                var c = corrections.ControlPanelController;
                // Pending window messages are handled before the correction row is selected by its
                // id.
                Application.DoEvents();
                EdenPanels.SelectRow(corrections, "id", correction);
                Do(() => c.BeginEdit(), "OK");
                Assert.True(c.IsEdit);
                // Choosing the corrected invoice is expected to fill d_dowodu and nr_dowodu from
                // that invoice's seeded values.
                EdenPanels.ChangeCell(corrections, "id_mg_sprzedaz_kor", corrected);
                Assert.Equal("2072-05-12 FV 7201/72", Convert.ToDateTime(c.GetCellValue("d_dowodu")).ToString("yyyy-MM-dd") + " " + c.GetCellValue("nr_dowodu"));

                // The corrected invoice is gross, the correcting one net.
                var dialogs = Save(corrections, "OK");
                // The save is refused with the gross/net message, and the row stays in edit.
                Assert.True(dialogs.Contains("Faktura korygowana była liczona z brutta,\n faktura korygująca jest wystawiona z netta") && c.IsEdit, dialogs);
                // The corrected invoice is made net directly in the database, so the next save
                // passes the gross/net check.
                EdenHost.Execute("UPDATE mg_sprzedaz SET netto_brutto = 'N' WHERE id = :k", "k", corrected);
                // Formal changes is ticked with only bylo_formalne filled; the save is refused
                // with the formal-changes message while the remaining formal fields are empty.
                c.SetCellValue("korekta_formalne", true);
                c.SetCellValue("bylo_formalne", "NIP 111");
                dialogs = Save(corrections, "OK");
                Assert.True(dialogs.Contains("Przy zaznaczeniu parametru Zmiany formalne") && c.IsEdit, dialogs);
                c.SetCellValue("jest_formalne", "NIP 222");
                c.SetCellValue("powod_formalne", "Błędny NIP");
                // With jest_formalne and powod_formalne also filled, this save completes and edit
                // mode ends.
                dialogs = Save(corrections, "OK");
                Assert.False(c.IsEdit, dialogs);

                // The row must be stored with both the corrected invoice's id and its copied
                // document number.
                Assert.Equal("FV 7201/72:NIP 222", EdenHost.Scalar("SELECT nr_dowodu || ':' || jest_formalne FROM mg_korekty WHERE id = :c AND id_mg_sprzedaz_kor = :k", "c", correction, "k", corrected));
                // The correcting invoice's d_sprzedazy is expected to be replaced by the corrected
                // invoice's date of sale.
                Assert.Equal(new DateTime(2072, 5, 10), EdenHost.Scalar("SELECT d_sprzedazy FROM mg_sprzedaz WHERE id = :s", "s", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01korIsNeitherEditedNorDeletedOnceTheInvoiceHasWarehouseLines()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, netto_brutto) VALUES (7301, 'K', 'N')");
            var free = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, netto_brutto) VALUES (7302, 'K', 'N')");
            var correction = Id("INSERT INTO mg_korekty (id_mg_sprzedaz, nr_dowodu) VALUES (:s, 'FV 1/73')", "s", invoice);
            var freeCorrection = Id("INSERT INTO mg_korekty (id_mg_sprzedaz, nr_dowodu) VALUES (:s, 'FV 2/73')", "s", free);
            // Only the first invoice gets a warehouse document with a line; the invoice named free
            // has none.
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:s)", "s", invoice);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, ilosc) VALUES (:d, -1)", "d", document);
            var panel = M1Shipped.Open("edensr01korc", "SR01");
            try
            {
                var corrections = M1Shipped.Spec(panel, invoice, "M1SR01KOR", "SR01KOR");
                Application.DoEvents();
                // EditRow returns "not edited" when the edit is refused, and otherwise the edited
                // cell's value.
                Assert.Equal("not edited", EdenPanels.EditRow(corrections, correction, "nr_dowodu", false, 3, new object[0], "nr_dowodu"));
                // Yes confirms the delete and OK answers the refusal; the count below shows the
                // row is kept.
                var dialogs = Do(() => corrections.ControlPanelController.Delete(), "Yes", "OK");
                Assert.True(dialogs.Contains("Nie można usuwać rekordu.\n Są już wystawione pozycje faktury korekty!"), dialogs);
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_korekty WHERE id = :k", "k", correction));

                // Without lines the correction is edited.
                EdenPanels.SelectRow(panel, "id", free);
                // After the master row changes, the detail is reloaded so that it shows the free
                // invoice's correction.
                corrections.ControlPanelController.ReloadData(true, true);
                Application.DoEvents();
                Assert.Equal("FV 2/73", EdenPanels.EditRow(corrections, freeCorrection, "nr_dowodu", false, 3, new object[0], "nr_dowodu"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01jpkMppWritesTheSplitPaymentImprintAndAMarginCodeAsksForTheAmount()
        {
            EdenHost.Connect();
            var standard = Id("INSERT INTO mg_nadruki (kods, statu) VALUES ('STD-MPP74', 'A')");
            EdenHost.Execute("INSERT INTO mg_nadruki_opis (id_mg_nadruki, pozycja, lporz, margines, font, bold, nadruk) VALUES (:n, 'B', 1, 8, 8, true, 'Mechanizm podzielonej płatności')", "n", standard);
            // The invoice's rok_kal and mc_kal decide whether the split payment imprint is added;
            // the next test uses an earlier month where it is not.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rok_kal, mc_kal) VALUES (7401, 2074, 3)");
            // Rows added in a detail get no id from the host (a known limit): the codes are inserted, then edited.
            var mpp = Id("INSERT INTO mg_sprzedaz_jpk (id_mg_sprzedaz, jpk_kod, jpk_bool) VALUES (:s, 'MPP', false)", "s", invoice);
            var margin = Id("INSERT INTO mg_sprzedaz_jpk (id_mg_sprzedaz, jpk_kod) VALUES (:s, 'MarzaTurystyka')", "s", invoice);
            var panel = M1Shipped.Open("edensr01jpk", "SR01");
            try
            {
                var codes = M1Shipped.Spec(panel, invoice, "M1SR01JPK", "SR01JPK");
                var c = codes.ControlPanelController;
                Application.DoEvents();
                EdenPanels.SelectRow(codes, "id", mpp);
                Do(() => c.BeginEdit(), "OK");
                // Ticking jpk_bool and saving is expected to insert the imprint and report it.
                c.SetCellValue("jpk_bool", true);
                var dialogs = Save(codes, "OK");
                Assert.True(dialogs.Contains("Do nadruków wstawiono automatycznie nadruk Mechanizm podzielonej płatności") && !c.IsEdit, dialogs);
                // The inserted imprint must carry the seeded standard line's position B and its
                // text.
                Assert.Equal("B:Mechanizm podzielonej płatności", EdenHost.Scalar("SELECT string_agg(pozycja || ':' || nadruk, ' ') FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :s", "s", invoice));

                // A margin code saved without an amount is warned of; with one it is not.
                EdenPanels.SelectRow(codes, "id", margin);
                Do(() => c.BeginEdit(), "OK");
                c.SetCellValue("jpk_text", "turystyka");
                // Saving the margin code with jpk_text but no jpk_numeric raises the amount
                // warning. The save still ends the edit, since BeginEdit is called again next.
                dialogs = Save(codes, "OK");
                Assert.True(dialogs.Contains("Uwaga dla tego parametru pole Kwota powinno być uzupełnione kwotą brutto faktury"), dialogs);
                Do(() => c.BeginEdit(), "OK");
                c.SetCellValue("jpk_numeric", 123.45m);
                dialogs = Save(codes, "OK");
                // With the amount filled, no warning is shown.
                Assert.DoesNotContain("Uwaga", dialogs);
                // Still exactly one imprint, so saving the margin code adds none and does not
                // duplicate the split payment imprint.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :s", "s", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01jpkMppLeavesAnInvoiceBeforeJuly2021ThatHasTheImprint()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rok_kal, mc_kal) VALUES (7501, 2021, 6)");
            // The invoice already carries the split payment imprint, under position A.
            EdenHost.Execute("INSERT INTO mg_sprzedaz_opis (id_mg_sprzedaz, pozycja, lporz, nadruk) VALUES (:s, 'A', 1, 'Mechanizm podzielonej płatności')", "s", invoice);
            var code = Id("INSERT INTO mg_sprzedaz_jpk (id_mg_sprzedaz, jpk_kod) VALUES (:s, 'MPP')", "s", invoice);
            var panel = M1Shipped.Open("edensr01jpkb", "SR01");
            try
            {
                var codes = M1Shipped.Spec(panel, invoice, "M1SR01JPK", "SR01JPK");
                var c = codes.ControlPanelController;
                Application.DoEvents();
                EdenPanels.SelectRow(codes, "id", code);
                Do(() => c.BeginEdit(), "OK");
                c.SetCellValue("jpk_bool", true);
                var dialogs = Save(codes, "OK");
                // The save completes without the insertion message, and the count below stays 1.
                Assert.True(!c.IsEdit && !dialogs.Contains("Do nadruków wstawiono"), dialogs);
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz_opis WHERE id_mg_sprzedaz = :s", "s", invoice));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01dekListsTheInvoicesEntriesUnderItsHeadings()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (7601)");
            var other = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (7602)");
            // The other invoice's entry, on account 201-77, must not be listed.
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, lporz, konto, opera, kwota) VALUES (:s, 1, '201-76', 1, 123), (:s, 2, '700-76', 2, 100), (:o, 1, '201-77', 1, 5)",
                "s", invoice, "o", other);
            var panel = M1Shipped.Open("edensr01dek", "SR01");
            try
            {
                // Dialogs are cleared before opening, so the Empty check below proves that opening
                // the detail raised none.
                EdenHost.Dialogs.Clear();
                var entries = M1Shipped.Spec(panel, invoice, "M1SR01DEK", "SR01DEK");
                Application.DoEvents();
                Assert.Empty(EdenHost.Dialogs);
                // The accounts are sorted because the view's row order is not what the test
                // checks.
                Assert.Equal(new[] { "201-76", "700-76" }, entries.ControlPanelController.GetCurrentViewRows().Select(r => Convert.ToString(r.GetValue("konto"))).OrderBy(k => k).ToArray());
                var drawn = Drawn(entries);
                // Every heading must be among the drawn texts; the drawn list is given as the
                // failure message.
                Assert.True(new[] { "Wn", "Ma", "Saldo", "PLN", "$$", "P/B" }.All(drawn.Contains), string.Join(" | ", drawn));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void SpldekrDrawsTheSchemeOfTheRegistersLineKindByTheInvoicesNetOrGross()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO mg_rejestry (rejestr) VALUES ('SP78')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, netto_brutto) VALUES (7801, :r, 'N')", "r", register);
            // Only this kind has module S and tdekr equal to the register SP78. The Z row and the
            // SP79 row below must not be listed.
            var kind = Id("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, opis) VALUES ('S', 'SP78', '01', 'Towary')");
            EdenHost.Execute("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, opis) VALUES ('Z', 'SP78', '02', 'Zakup'), ('S', 'SP79', '03', 'Inny')");
            // Two scheme rows for kind 01 differ only in netto_brutto; the invoice is 'N', so only
            // the 201-78 row should be drawn.
            EdenHost.Execute("INSERT INTO dekre (modul, tdekr, ldekr, wariant, typam, sklad, netto_brutto) VALUES " +
                "('S', 'SP78', '01', '1', 'Wn', '201-78', 'N'), ('S', 'SP78', '01', '1', 'Wn', '201-78B', 'B')");
            var panel = M1Shipped.Open("edenspldekr", "SR01");
            try
            {
                EdenHost.Dialogs.Clear();
                var schemes = M1Shipped.Spec(panel, invoice, "M1SPLDEKR", "SPLDEKR");
                Application.DoEvents();
                Assert.Equal(new[] { "01" }, schemes.ControlPanelController.GetCurrentViewRows().Select(r => Convert.ToString(r.GetValue("ldekr"))).ToArray());
                EdenPanels.SelectRow(schemes, "id", kind);
                EdenPanels.RunAlgor(schemes, "SPLDEKR", 3, "OK");
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Contains compares whole drawn labels, so "1 Wn 201-78" does not match the B
                // row's "1 Wn 201-78B".
                Assert.Contains("1 Wn 201-78", Drawn(schemes));
                Assert.DoesNotContain("1 Wn 201-78B", Drawn(schemes));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    
        [Fact]
        public void Sr03RefusesEditingOrDeletingADocumentPaidToTheCashDeskAndWarnsOfADateOutsideTheMonth()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO mg_rejestry (rejestr) VALUES ('SR81')");
            // Only this document is linked to a cash line, through id_ks_kasa_poz; the one seeded
            // next is not.
            var paid = Id("INSERT INTO mg_velsavik (numer, data, id_mg_rejestry, id_ks_kasa_poz) VALUES (8101, '2081-01-05', :r, 81)", "r", register);
            var open = Id("INSERT INTO mg_velsavik (numer, data, id_mg_rejestry) VALUES (8102, '2081-01-06', :r)", "r", register);
            var panel = M1Shipped.Open("edensr03a", "SR03");
            try
            {
                Application.DoEvents();
                // Editing the paid document is refused, and the refusal message is left among the
                // collected dialogs.
                Assert.Equal("not edited", EdenPanels.EditRow(panel, paid, "numer", false, 3, new object[0], "numer"));
                Assert.Contains("Po wykonaniu zapłaty do kasy nie można poprawiać!", string.Join(" | ", EdenHost.Dialogs));
                // Yes confirms the delete and OK answers the refusal; the count below shows the
                // document is kept.
                var dialogs = Do(() => panel.ControlPanelController.Delete(), "Yes", "OK");
                Assert.True(dialogs.Contains("Po wykonaniu zapłaty do kasy nie można kasować!"), dialogs);
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id = :v", "v", paid));
                // The unpaid document can be edited, and EditRow returns its number.
                Assert.Equal("8102", EdenPanels.EditRow(panel, open, "numer", false, 3, new object[0], "numer"));
                // SR03_data: a date outside the working month is warned of, and kept.
                Assert.StartsWith("01/09/2081", EdenPanels.EditRow(panel, open, "data", false, 2, new object[] { "data", new DateTime(2081, 1, 9) }, "data"));
                Assert.Contains("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr03OpensWithNoRegisterToChoose()
        {
            EdenHost.Connect();
            // No register exists: SR03's opening finds no register's document type and leaves the columns.
            var panel = M1Shipped.Open("edensr03b", "SR03");
            try
            {
                // Only dialogs containing "Błąd" fail the test; other dialogs raised while opening
                // are allowed.
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    
        [Fact]
        public void Sr03kpPrintsTheCashVoucherOfTheDocumentsCashLine()
        {
            EdenHost.Connect();
            // Cash desk K83 and document kind KP that the cash line refers to. The subqueries
            // below take max(id) in case these codes already exist in the shared database.
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K83'); INSERT INTO sl_sd (sd) VALUES ('KP')");
            var rap = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES ((SELECT max(id) FROM sl_kasa WHERE kods = 'K83'), 83) RETURNING id");
            // A KP cash line with voucher number 7, document PA/83 and amount 83.00, which the
            // report is expected to print.
            var poz = EdenHost.Scalar("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, d_dowodu, id_sl_sd, ndowo, konto, pozyc, nr_dowodu, opis, kwota) " +
                "VALUES (:r, 2, '2083-09-04', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 7, '201', 1, 'PA/83', 'zapłata gotówką', 83.00) RETURNING id", "r", rap);
            var register = Id("INSERT INTO mg_rejestry (rejestr) VALUES ('SR83')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('A83', 'Sklep Rynek')");
            // The sales document points at that cash line through id_ks_kasa_poz.
            var document = Id("INSERT INTO mg_velsavik (numer, data, id_mg_rejestry, id_mg_magazyny, id_ks_kasa_poz) VALUES (8301, '2083-09-04', :r, :m, :p)",
                "r", register, "m", store, "p", poz);
            var panel = M1Shipped.Open("edensr03kp", "SR03");
            try
            {
                EdenPanels.SelectRow(panel, "id", document);
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(panel, "M1SR03KP", false);
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Spooled pages are flattened in key order into one list of report lines.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
                // One SR03KP line must carry the cash line's document number, description and
                // amount.
                Assert.True(lines.Any(l => l.StartsWith("SR03KP;p03;1;PA/83;zapłata gotówką;83.00;")), string.Join("\n", lines));
                // Another SR03KP line must name voucher 7 and its date in dd.MM.yyyy form.
                Assert.True(lines.Any(l => l.StartsWith("SR03KP;") && l.Contains("KP nr: 7 z dnia 04.09.2083")), string.Join("\n", lines));
                // Printing is expected to record who printed on the cash line, in osoba_dru.
                Assert.NotNull(EdenHost.Scalar("SELECT osoba_dru FROM ks_kasa_poz WHERE id = :p", "p", poz));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    
        [Fact]
        public void Sr01pozzalListsTheCustomersOpenAdvancesWithTheirTotalsAndTheirLinesPriceByCurrency()
        {
            EdenHost.Connect();
            var customer = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var another = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, typ, id_kontr_perso) VALUES (8501, 'F', :c)", "c", customer);
            var open = Id("INSERT INTO mg_sprzedaz (nr_faktury, typ, id_kontr_perso, d_dowodu) VALUES (8502, 'Z', :c, '2085-01-02')", "c", customer);
            var part = Id("INSERT INTO mg_sprzedaz (nr_faktury, typ, id_kontr_perso, d_dowodu, tekst3, id_ks_waluta) VALUES (8503, 'Z', :c, '2085-01-03', 'Rozliczona częściowo', 1)", "c", customer);
            // Each extra row fails one condition: 8504 is already settled, 8505 belongs to another
            // customer, and 8506 is of type F. So only 8502 and 8503, the customer's type Z rows
            // not marked 'Rozliczona', should be listed.
            EdenHost.Execute("INSERT INTO mg_sprzedaz (nr_faktury, typ, id_kontr_perso, tekst3) VALUES (8504, 'Z', :c, 'Rozliczona'), (8505, 'Z', :o, NULL), (8506, 'F', :c, NULL)",
                "c", customer, "o", another);
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:s)", "s", open);
            // 2 × 150.25 gives the 300.50 total expected among the drawn texts.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, nazwa, ilosc, cena2) VALUES (:d, 1, 'Zaliczka na kraty', 2, 150.25)", "d", document);
            var panel = M1Shipped.Open("edensr01pozzal", "SR01");
            try
            {
                EdenHost.Dialogs.Clear();
                var advances = M1Shipped.Spec(panel, invoice, "M1SR01POZZAL", "SR01POZZAL");
                Application.DoEvents();
                Assert.Equal(new[] { "8502", "8503" }, advances.ControlPanelController.GetCurrentViewRows().Select(r => Convert.ToString(r.GetValue("nr_faktury"))).OrderBy(n => n).ToArray());
                EdenPanels.SelectRow(advances, "id", open);
                EdenPanels.RunAlgor(advances, "SR01POZZAL", 3, "OK");
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));
                // Drawn labels are trimmed before comparing, in case they are padded.
                Assert.Contains("300.50", Drawn(advances).Select(t => t.Trim()));
                var lines = M1Shipped.Spec(advances, open, "M1SR01POZZALPOZ", "SR01POZZALPOZ");
                Application.DoEvents();
                // After the lines detail is opened, the algorithm is run again before the line's
                // nazwa is read.
                EdenPanels.RunAlgor(advances, "SR01POZZAL", 3, "OK");
                Assert.Equal("Zaliczka na kraty", Convert.ToString(lines.ControlPanelController.GetCellValue("nazwa")));
                // For an advance with no currency, the currency price column cena2w is hidden and
                // cena2 is shown.
                Assert.True(lines.Grid.Model.HideCols["cena2w"] && !lines.Grid.Model.HideCols["cena2"]);
                // An advance in a currency shows the currency price instead.
                EdenPanels.SelectRow(advances, "id", part);
                // This advance has id_ks_waluta 1, so rerunning the algorithm swaps which price
                // column is hidden.
                EdenPanels.RunAlgor(advances, "SR01POZZAL", 3, "OK");
                Assert.True(!lines.Grid.Model.HideCols["cena2w"] && lines.Grid.Model.HideCols["cena2"]);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
