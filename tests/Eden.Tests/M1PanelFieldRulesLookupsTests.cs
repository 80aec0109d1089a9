/*
 * Drives the shipped Eden panels through their grid controllers against a connected test database,
 * checking field rules, tool-strip searches, lookups and buttons. Tests seed rows with
 * EdenHost.Scalar or Execute, open a panel through M1Shipped and usually select a row. Cells are
 * then edited through Change, which opens one edit, sets the cell and runs the column's rule at
 * stage 3 inside EdenPanels.WithAnswers, so any dialogs are answered and their texts recorded in
 * EdenHost.Dialogs. Assertions read computed cells back through the controller, the listed rows
 * through Column, stored values from the database, or the recorded dialog texts. Tests close by
 * cancelling any open edit and disposing the forms they opened.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008 panels' own rules, field rules (cv_algor), tool-strip searches, lookups and buttons: contracts MR04, items MS01, outside order lines PRO16M, document lines MR01SPEC and their lookup MSLINKROPKI, invoices SR01, order contacts OR01KONTAKT, recipes OCA03.</summary>
    [Collection("Eden")]
    public class M1PanelFieldRulesLookupsTests
    {
        /// <summary>
        /// Joins every recorded dialog text with " | ". It serves as the failure message for
        /// Assert.True and as the text searched by Assert.Contains, which matches any substring of
        /// any recorded dialog.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Edits the row's cell as the grid does and runs the column's rule after the change (3).</summary>
        private static void Change(MyControlPanel panel, string column, object value)
        {
            // Works on the panel's controller, so the change lands on whichever row is current;
            // callers select the row first.
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() =>
            {
                // BeginEdit is called only when no edit is open, so consecutive changes build up
                // in one edit and later rules see the earlier values.
                if (!controller.IsEdit)
                    controller.BeginEdit();
                controller.SetCellValue(column, value);
                // Stage 3 is the rule that follows a change. A dialog it raises is answered by
                // WithAnswers and recorded rather than blocking the test.
                controller.RunAlgorCv(3, column);
                return true;
            });
        }

        /// <summary>Saves the edited row by the panel's save item with its form active, as B1PlanPanelTests does.</summary>
        private static void Save(MyControlPanel panel)
        {
            // Makes the panel's form the active window and focuses its grid so the save item acts
            // on this panel. IntPtr.Zero resets the active window after the click.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>
        /// Moves Position over rows 0 to Count-1 and joins each row's cell as text with commas, so
        /// expected strings also fix the panel's row order. It leaves Position on the last row and
        /// returns an empty string when nothing is listed.
        /// </summary>
        private static string Column(MyControlPanel panel, string column) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return Convert.ToString(panel.ControlPanelController.GetCellValue(column)); }));

        [Fact]
        public void Mr04TotalsTheContractWithItsAmendmentsAndTheMonthsInvoicedAndKeepsTheWorkLeftNotBelowZero()
        {
            EdenHost.Connect();
            var firm = EdenHost.Scalar("INSERT INTO kontr (skrot, kod, poczta, ulica) VALUES ('BUDMOST', '38-400', 'Krosno', 'Lwowska 5') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('B', :k) RETURNING id", "k", firm);
            var contract = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy) VALUES ('U/1/2026') RETURNING id");
            var panel = M1Shipped.Open("edenmr04", "MR04");
            EdenPanels.SelectRow(panel, "id", contract);
            var c = panel.ControlPanelController;

            // Contract 1000 plus amendments 200 gives total 1200. Nothing is invoiced yet, so the
            // work left equals the total.
            Change(panel, "kwota_umo", 1000m);
            Change(panel, "kwota_aneksow", 200m);
            Assert.Equal(1200m, Convert.ToDecimal(c.GetCellValue("kwota_razem")));
            Assert.Equal(1200m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));
            // Months 01 and 12 are both summed into the invoiced amount: 300 + 400 = 700, leaving
            // 1200 - 700 = 500 to do.
            Change(panel, "kwota_01", 300m);
            Change(panel, "kwota_12", 400m);
            Assert.Equal(700m, Convert.ToDecimal(c.GetCellValue("kwota_fak")));
            Assert.Equal(500m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));
            // Invoiced over the total: nothing is left to do.
            Change(panel, "kwota_05", 900m);
            // Adding 900 for month 05 gives 300 + 400 + 900 = 1600. That exceeds 1200 by 400, and
            // the work left is held at 0 instead of -400.
            Assert.Equal(1600m, Convert.ToDecimal(c.GetCellValue("kwota_fak")));
            Assert.Equal(0m, Convert.ToDecimal(c.GetCellValue("kwota_do_wykonania")));

            // Choosing the contact person fills adres from the person's firm: postal code, town
            // and street joined by single spaces. It also copies the person's id into
            // f_id_kontr_perso.
            Change(panel, "id_kontr_perso", person);
            Assert.Equal("38-400 Krosno Lwowska 5", c.GetCellValue("adres"));
            Assert.Equal(Convert.ToInt64(person), Convert.ToInt64(c.GetCellValue("f_id_kontr_perso")));
            // The edit is cancelled so the contract row is not saved with these test amounts.
            EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ms01FindsItemsByTheTextTheOtherFirmsIndexAndTheBarCodeTyped()
        {
            EdenHost.Connect();
            // An item set must exist for the tool strip's combo to have a value to select.
            EdenHost.Execute("INSERT INTO mg_aslin (aslin) VALUES ('TOW')");
            var panel = M1Shipped.Open("edenms01find", "MS01");
            // The items go into the item set the tool strip's combo shows.
            var aslin = ((System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            // Two active items match "qzx": the bolt by its name and the nut only by its
            // description. The third item matches too but has statu true and is expected to stay
            // out of every result.
            var bolt = EdenHost.Scalar("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:a, 'SR-M8', 'Zawias QZX8', false) RETURNING id", "a", aslin);
            var nut = EdenHost.Scalar("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, opis, statu) VALUES (:a, 'NK-M8', 'Nakrętka', 'do zawiasu QZX', false) RETURNING id", "a", aslin);
            EdenHost.Execute("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:a, 'SR-M9', 'Zawias QZX9', true)", "a", aslin);
            EdenHost.Execute("INSERT INTO mg_slin_obcy (id_mg_slin, indek_obcy) VALUES (:n, 'QDIN934')", "n", nut);
            EdenHost.Execute("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:b, '5907771234')", "b", bolt);
            // Dialogs raised while opening and seeding are dropped, so the final check counts only
            // those raised by the searches.
            EdenHost.Dialogs.Clear();

            // Lower-case "qzx" finds upper-case names and descriptions, so the text search ignores
            // case. Rows come back in index order, giving NK-M8 before SR-M8.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_find").Text = "qzx";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "find"); return true; });
            Assert.Equal("NK-M8,SR-M8", Column(panel, "indek"));
            // No rule is run after this text is set, yet the list narrows to the nut. Setting the
            // other-firm index field therefore refilters by itself, and the prefix "QDIN9" matches
            // the nut's "QDIN934".
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_indek_obcy").Text = "QDIN9";
            Assert.Equal("NK-M8", Column(panel, "indek"));
            // A barcode prefix one digit short of the stored code still finds the bolt once the
            // kodkreskowy rule runs.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MS01_kodkreskowy").Text = "590777123";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            Assert.Equal("SR-M8", Column(panel, "indek"));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Pro16mListsTheScannedOrdersLinesAndSwitchesTheirDoneMark()
        {
            EdenHost.Connect();
            var order = EdenHost.Scalar("INSERT INTO mg_zam_obce DEFAULT VALUES RETURNING id");
            var first = EdenHost.Scalar("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 1, 5) RETURNING id", "o", order);
            // The order gets a second line, and a third line with no order is added. Only the two
            // lines of the scanned order should be listed.
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, ilosc) VALUES (:o, 2, 7), (NULL, 1, 9)", "o", order);
            var panel = M1Shipped.Open("edenpro16m", "PRO16M");

            // The scanned code is "/" followed by the order id, and the kodkreskowy rule lists
            // that order's lines.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRO16M_kodkreskowy").Text = "/" + order;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            // Each listed quantity is parsed and reformatted with three decimals in the invariant
            // culture. The comparison is then of 5 and 7, whatever scale or culture the grid's
            // text uses.
            Assert.Equal("5.000,7.000", string.Join(",", Column(panel, "ilosc").Split(',').Select(v => decimal.Parse(v).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture))));
            // A code without the leading "/" is rejected with an error dialog, which the next
            // assertion finds.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRO16M_kodkreskowy").Text = "X1";
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "kodkreskowy"); return true; });
            Assert.Contains("Użyłeś błędnego kod", Dialogs);

            // The same button run twice on the first line flips realizacja to true and then back
            // to false, so it toggles rather than sets.
            M1Shipped.Run(panel, first, "M1PRO16MBPRO13Z");
            Assert.Equal(true, EdenHost.Scalar("SELECT realizacja FROM mg_zam_obce_poz WHERE id = :i", "i", first));
            M1Shipped.Run(panel, first, "M1PRO16MBPRO13Z");
            Assert.Equal(false, EdenHost.Scalar("SELECT realizacja FROM mg_zam_obce_poz WHERE id = :i", "i", first));
            panel.MyForm.Dispose();
        }

        /// <summary>Opens a document's lines (MR01SPEC) below it on MR01, as its OpenSpec item does.</summary>
        private static MyControlPanel DocumentLines(string login, object document)
        {
            // Dialogs are cleared after MR01 opens, so the caller sees only those raised when the
            // lines panel opens below the document.
            var documents = M1Shipped.Open(login, "MR01");
            EdenHost.Dialogs.Clear();
            return M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
        }

        [Fact]
        public void Mr01specRefusesANegativeQuantityOnAReceiptAndConvertsTheQuantityByTheLinesUnit()
        {
            EdenHost.Connect();
            // The warehouse is given its own item set, which the document and its lines then
            // belong to.
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('P1', 9401) RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) " +
                "VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026) RETURNING id", "m", store);
            // Links the smallest document type to the warehouse, the same type the document uses.
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var box = EdenHost.Scalar("INSERT INTO mg_przeliczniki (przelicznik) VALUES (4) RETURNING id");
            // The line is tied to a converter with factor 4, so its converted quantity is the
            // quantity divided by 4.
            var line = EdenHost.Scalar("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc, id_mg_przeliczniki) VALUES (:d, 1, '1', 2, :p) RETURNING id",
                "d", document, "p", box);
            var lines = DocumentLines("edenmr01spec", document);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            EdenPanels.SelectRow(lines, "id", line);
            var c = lines.ControlPanelController;

            // Stage 1 runs for ilosc before the value is set, then stage 3 after it. With quantity
            // 10 and factor 4, ilosc_przel becomes 10 / 4 = 2.5.
            EdenPanels.WithAnswers(() => { c.BeginEdit(); c.RunAlgorCv(1, "ilosc"); c.SetCellValue("ilosc", 10m); c.RunAlgorCv(3, "ilosc"); return true; });
            Assert.Equal(2.5m, Convert.ToDecimal(c.GetCellValue("ilosc_przel")));
            EdenHost.Dialogs.Clear();
            // The result variable is preset to true so the rule can turn it to false. A quantity
            // of -1 on this document makes the rule return false and show the message asserted
            // next.
            var refused = EdenPanels.WithAnswers(() => { c.SetCellValue("ilosc", -1m); c.Algor.DodajZmienna("result", true); c.RunAlgorCv(3, "ilosc"); return c.Algor.Result; });
            Assert.False(refused);
            Assert.Contains("Na dokumentach przychodowych ilość nie może być mniejsza od zera!", Dialogs);
            EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            lines.MyForm.Dispose();
        }

        [Fact]
        public void MslinkropkiListsTheDocumentWarehousesCurrentItemsByIndexNameAndUse()
        {
            EdenHost.Connect();
            // The warehouse uses item set 9402. The lookup should list items of that set only.
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('P2', 9402) RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) " +
                "VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026) RETURNING id", "m", store);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var line = EdenHost.Scalar("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:d, 1, '1') RETURNING id", "d", document);
            // Of the four items, P2-S8 and P2-S10 are active in set 9402, P2-S12 is in the set but
            // has statu true, and P3-S8 belongs to set 9403.
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, zastoso, id_mg_aslin, statu) VALUES ('P2-S8', 'Śruba M8', 'stal', 9402, false), " +
                "('P2-S10', 'Śruba M10', 'drewno', 9402, false), ('P2-S12', 'Śruba M12', 'stal', 9402, true), ('P3-S8', 'Śruba M8', 'stal', 9403, false)");
            var lines = DocumentLines("edenmslinkropki", document);
            EdenPanels.SelectRow(lines, "id", line);
            // Finds the grid column bound to id_mg_slin; the +1 steps over the grid's header
            // column at index 0.
            var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "id_mg_slin") + 1;
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
            // Opening the cell's drop-down builds the MSLINKROPKI lookup panel at the bottom of
            // the selected tab, where the next line looks it up.
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            var items = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "MSLINKROPKI");
            EdenHost.Dialogs.Clear();

            // Lower-case "śruba" matches names beginning with "Śruba". Only P2-S10 and P2-S8
            // remain, in text order of the index, because "P2-S10" sorts before "P2-S8".
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI_naz").Text = "śruba");
            Assert.Equal("P2-S10,P2-S8", Column(items, "indek"));
            // The use filter is combined with the name filter, so "stal" leaves only P2-S8.
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI_zas").Text = "stal");
            Assert.Equal("P2-S8", Column(items, "indek"));
            // Both text filters are emptied before the index filter is tried, so it acts alone.
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI_zas").Text = "");
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI_naz").Text = "");
            // The index prefix "P2-S1" would match P2-S10 and P2-S12, but only P2-S10 is listed
            // because P2-S12 has statu true.
            EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI_ind").Text = "P2-S1");
            Assert.Equal("P2-S10", Column(items, "indek"));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Sr01DatesFollowTheRegisterTheDeliveryAndTheBuyer()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO mg_rejestry (rejestr, d_sprzedazy, data_licz, b_uslugowa) VALUES ('FV', '1', 1, true) RETURNING id");
            var method = EdenHost.Scalar("INSERT INTO mg_spzap (spzap, i_dni) VALUES ('P', 7) RETURNING id");
            // The buyer's firm carries 21 payment days, the payment method with its own 7 days,
            // and a 5 percent discount.
            var firm = EdenHost.Scalar("INSERT INTO kontr (skrot, i_dnizaplaty, id_mg_spzap, p_rabatu) VALUES ('ODBIORCA', 21, :s, 5) RETURNING id", "s", method);
            var buyer = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('O', :k) RETURNING id", "k", firm);
            // One statement inserts a firm blocked for bookkeeping and a contact person for it,
            // returning the person's id.
            var blocked = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, blokada_ksi) VALUES ('ZABLOK', true) RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'Z', id FROM k RETURNING id");
            var invoice = EdenHost.Scalar("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, zlepr) VALUES (1, :r, 'K') RETURNING id", "r", register);
            var panel = M1Shipped.Open("edensr01dates", "SR01");
            EdenPanels.SelectRow(panel, "id", invoice);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            var c = panel.ControlPanelController;

            // The register copies the issue date into the sale date.
            Change(panel, "d_dowodu", new DateTime(2026, 3, 2));
            Assert.Equal(new DateTime(2026, 3, 2), c.GetCellValue("d_sprzedazy"));
            // Days from the delivery: 14 days from Saturday 7 March is a Saturday, so the due date is the Monday after.
            Change(panel, "dni_zwrotki", 14);
            Change(panel, "d_zwrotki", new DateTime(2026, 3, 7));
            Assert.Equal(new DateTime(2026, 3, 23), c.GetCellValue("term_p"));
            // The buyer brings its payment method and discount; its 21 days from the issue date give the due date.
            Change(panel, "dni_zwrotki", 0);
            Change(panel, "id_kontr_perso", buyer);
            // Choosing the buyer copies its firm's payment method into id_mg_spzap and its
            // discount into pr_rabatu.
            Assert.Equal(Convert.ToInt64(method), Convert.ToInt64(c.GetCellValue("id_mg_spzap")));
            Assert.Equal(5m, Convert.ToDecimal(c.GetCellValue("pr_rabatu")));
            // Re-choosing the method recomputes the due date with the firm's 21 days, not the
            // method's 7. Seven days from the issue date would give a different due date.
            Change(panel, "id_mg_spzap", method);
            Assert.Equal(new DateTime(2026, 3, 23), c.GetCellValue("term_p"));
            // A buyer blocked for bookkeeping is refused.
            Change(panel, "id_kontr_perso", blocked);
            Assert.Contains("jest zablokowany do księgowania", Dialogs);
            // The rejected buyer is cleared from the cell. Null and DBNull are treated alike.
            Assert.Equal(DBNull.Value, c.GetCellValue("id_kontr_perso") ?? DBNull.Value);
            EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01RefusesToSaveAnInvoiceWithoutItsVatDateAndWithdrawsThePostingOfAChangedOne()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO mg_rejestry (rejestr, b_uslugowa) VALUES ('FS', true) RETURNING id");
            var invoice = EdenHost.Scalar("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, d_dowodu, term_p, d_vat) VALUES (7, :r, '2026-03-02', '2026-03-16', '2026-03-02') RETURNING id",
                "r", register);
            // Two posting rows exist for the invoice before it is changed.
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, konto, kwota) VALUES (:s, '201', 123), (:s, '730', 100)", "s", invoice);
            var panel = M1Shipped.Open("edensr01save", "SR01");
            EdenPanels.SelectRow(panel, "id", invoice);
            panel.MyForm.RegexSaveAllIdFields(panel);
            var c = panel.ControlPanelController;

            Change(panel, "d_vat", DBNull.Value);
            EdenHost.Dialogs.Clear();
            // Saving with an empty VAT date is refused, and the postings are still there, so the
            // check runs before they are withdrawn.
            Save(panel);
            Assert.True(Dialogs.Contains("Pole 'Data VAT' nie może być puste"), Dialogs);
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_mg_sprzedaz = :s", "s", invoice));

            Change(panel, "d_vat", new DateTime(2026, 3, 3));
            EdenHost.Dialogs.Clear();
            // With a VAT date the save goes through: the edit closes, the new date is stored, and
            // both postings are deleted.
            Save(panel);
            Assert.True(!c.IsEdit, Dialogs);
            Assert.Equal(new DateTime(2026, 3, 3), EdenHost.Scalar("SELECT d_vat FROM mg_sprzedaz WHERE id = :s", "s", invoice));
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ks_dekret WHERE id_mg_sprzedaz = :s", "s", invoice));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01ChecksTheVatDateOfAnInvoiceWithAReceiptThatIsNotBeingCancelled()
        {
            EdenHost.Connect();
            // The invoice has no register, unlike the other SR01 tests.
            var invoice = EdenHost.Scalar("INSERT INTO mg_sprzedaz (nr_faktury, d_dowodu, term_p, d_vat) VALUES (8, '2026-03-02', '2026-03-16', '2026-03-02') RETURNING id");
            // A receipt was printed for the invoice's document.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz, nr_paragonu) VALUES (:s, 51)", "s", invoice);
            var panel = M1Shipped.Open("edensr01paragon", "SR01");
            EdenPanels.SelectRow(panel, "id", invoice);
            panel.MyForm.RegexSaveAllIdFields(panel);

            Change(panel, "d_vat", DBNull.Value);
            EdenHost.Dialogs.Clear();
            Save(panel);
            // An empty VAT date on an invoice with a receipt is refused like any other. The
            // refusal carries no message that a cancellation will not happen.
            Assert.True(Dialogs.Contains("Pole 'Data VAT' nie może być puste") && !Dialogs.Contains("Anulowanie nie nastąpi"), Dialogs);
            // The stored VAT date stays unchanged because the save was refused.
            Assert.Equal(new DateTime(2026, 3, 2), EdenHost.Scalar("SELECT d_vat FROM mg_sprzedaz WHERE id = :s", "s", invoice));
            // The edit is still open after the refused save, so it is cancelled before the form is
            // disposed.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01kontaktRefusesAContactPersonOnAnOrderWithoutASupplier()
        {
            EdenHost.Connect();
            // A contact person with no firm, so the database has at least one person for the
            // second half of the test.
            EdenHost.Execute("INSERT INTO kontr_perso (kp) VALUES ('D')");
            var order = M1Shipped.Order();
            var orders = M1Shipped.Open("edenor01kontakt", "OR01");
            var contacts = M1Shipped.Spec(orders, order, "M1OR01KONTAKT", "OR01KONTAKT");
            EdenHost.Dialogs.Clear();

            // Add is clicked and any dialog is answered with OK. The missing supplier should be
            // reported and no edit opened.
            EdenPanels.Click(contacts, "TBSTDADD", "OK");

            Assert.Contains("Nie można dodać 'Osoby do kontaktu' z powodu braku 'Dostawcy' na zamówieniu", Dialogs);
            Assert.False(contacts.ControlPanelController.IsEdit);
            orders.MyForm.Dispose();

            // With a supplier on the order the contact person is added.
            var supplied = M1Shipped.Order();
            // Sets the second order's supplier to the smallest contact person id, so the add on
            // its contacts panel is expected to open an edit.
            EdenHost.Execute("UPDATE mg_zam_wlasne SET id_kontr_perso = (SELECT min(id) FROM kontr_perso) WHERE id = :o", "o", supplied);
            orders = M1Shipped.Tab("OR01");
            contacts = M1Shipped.Spec(orders, supplied, "M1OR01KONTAKT", "OR01KONTAKT");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(contacts, "TBSTDADD", "OK");
            Assert.True(contacts.ControlPanelController.IsEdit, Dialogs);
            EdenPanels.WithAnswers(() => { contacts.ControlPanelController.CancelEdit(); return true; });
            orders.MyForm.Dispose();
        }

        [Fact]
        public void Boca03gWritesTheRecipeFileOnlyWhereTheLinesFolderIs()
        {
            EdenHost.Connect();
            var recipe = EdenHost.Scalar("INSERT INTO ocynk.sl_receptura (nazwa, numer, t_odtluszczanie, t_trawienie) VALUES ('R-QZ', 3, 10, 20) RETURNING id");
            var recipes = M1Shipped.Open("edenboca03g", "OCA03");
            // Counts the sent-recipe rows before the run, so the end of the test can show none
            // were added.
            var sent = EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send");

            // The run answers the confirmation question and the prompt after it with the given
            // values, then returns the dialog texts it saw.
            var dialogs = M1Shipped.Run(recipes, recipe, "M1BOCA03G", "Yes", "12");

            Assert.Contains("Czy wygenerować plik CSV z recepturą R-QZ ?", dialogs);
            Assert.Contains(@"Brak ścieżki c:\receptury", dialogs);
            // With the folder missing, no row is added to oc_receptura_send.
            Assert.Equal(sent, EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send"));
            recipes.MyForm.Dispose();
        }

        [Fact]
        public void Mr01IdMgPojazdyTakesTheVehiclesAccount()
        {
            EdenHost.Connect();
            // The vehicle carries an account, which choosing it on a document copies into konto.
            var car = EdenHost.Scalar("INSERT INTO mg_pojazdy (nr_rejestracyjny, konto) VALUES ('KR QZ01', '501-07') RETURNING id");
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn) VALUES ('POJ') RETURNING id");
            var document = EdenHost.Scalar("INSERT INTO mg_velsavik (numer, id_mg_dowody, id_mg_magazyny, rok_kal) VALUES (41, (SELECT min(id) FROM mg_dowody), :m, 2026) RETURNING id", "m", store);
            var panel = M1Shipped.Open("edenmr01poj", "MR01");
            M1Shipped.Listed(panel, document);
            EdenPanels.SelectRow(panel, "id", document);

            Change(panel, "id_mg_pojazdy", car);

            Assert.Equal("501-07", panel.ControlPanelController.GetCellValue("konto"));
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi01RefusesACountEndOrAPostingDateBeforeTheCountsStart()
        {
            EdenHost.Connect();
            // The current year is used both for the group and for the year filter set on the tool
            // strip, so the group is listed and can be selected.
            var year = DateTime.Now.Year;
            var group = EdenHost.Scalar("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano, d_spisu_od) VALUES ('QMI01', :y, false, :d) RETURNING id",
                "y", year, "d", new DateTime(year, 3, 10));
            var panel = M1Shipped.Open("edenmi01dates", "MI01");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "MI01_rok").Text = year.ToString();
            EdenPanels.SelectRow(panel, "id", group);
            var c = panel.ControlPanelController;
            // Unlike Change, this runs stage 2 with the result preset to true and returns the
            // rule's verdict, answering any dialog with OK.
            Func<string, object, bool> check = (column, value) => EdenPanels.WithAnswers(() =>
            {
                if (!c.IsEdit)
                    c.BeginEdit();
                c.SetCellValue(column, value);
                c.Algor.DodajZmienna("result", true);
                c.RunAlgorCv(2, column);
                return c.Algor.Result;
            }, "OK");
            EdenHost.Dialogs.Clear();

            // A count end one day before the count start is refused with the message asserted
            // next.
            Assert.False(check("d_spisu_do", new DateTime(year, 3, 9)));
            Assert.Contains("'Data zakończenia spisu' nie może być wcześniejsza od 'Daty rozpoczęcia spisu'", Dialogs);
            // Two days after the start is accepted and stays in the open edit, so the next checks
            // compare the posting date against this end date.
            Assert.True(check("d_spisu_do", new DateTime(year, 3, 12)));
            EdenHost.Dialogs.Clear();
            // A posting date one day before the count end is refused, while one day after it is
            // accepted.
            Assert.False(check("d_dopisania", new DateTime(year, 3, 11)));
            Assert.Contains("'Data dopisania różnic' nie może być wcześniejsza od 'Daty zakończenia spisu'", Dialogs);
            Assert.True(check("d_dopisania", new DateTime(year, 3, 13)));
            EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
}
}
