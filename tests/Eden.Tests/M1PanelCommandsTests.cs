/*
 * Exercises the add, save, edit and delete commands of several M1 panels the way a user does. Each
 * test seeds rows by SQL and opens the shipped panel for a login whose M1 working year and month
 * are written to iksys.users_mc. It then picks strip combo values and clicks the panel's own TBSTD
 * items with scripted dialog answers. AddAndSave and Save write column values into the editing row
 * and click save with the form as active window, while Delete reloads the grid and selects the row
 * before clicking. Each test checks the captured dialogs and the database, then disposes the form
 * and removes its seeded rows in a finally block. WithM1OpenFrom moves M1's first open month for
 * the archived-month tests and restores it afterwards.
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
    /// M1 panels whose own routines govern adding and deleting, run from their tabs' TBSTD items
    /// (250_m1_panel_commands.sql): sales invoices (SR01), own orders (OR01), warehouse documents (MR01), items (MS01),
    /// road cards (PKPREJ2), parking takings (SR06), the gratings' offers and orders (PRR01, PRR02), galvanizing receipts (OCR02);
    /// warehouse documents deleted and edited in an open month only (291_m1_warehouse_document_delete.sql).
    /// </summary>
    [Collection("Eden")]
    public class M1PanelCommandsTests
    {
        /// <summary>
        /// Joins every captured dialog with " | " for Contains checks and failure messages.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to the insert and returns the new id as a long. The name/value
        /// pairs go straight to Scalar as bind parameters.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Opens the M1 tab for a new user whose working period in M1 is the year and month given.</summary>
        private static MyControlPanel Open(string login, string panel, int year, int month)
        {
            EdenHost.Connect();
            // The login's previous users_mc row is deleted first, so reruns with the same login do
            // not add a second one. The year and month are written both as rok/mc and as
            // rok_kal/mc_kal, with ksiegi set to "1".
            EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = :u; INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'M1', :r, :m, :r, :m, '1')",
                "u", login, "r", year, "m", month);
            return M1Shipped.Open(login, panel);
        }

        /// <summary>Chooses the value in the tool-strip combo as a user does.</summary>
        private static void Choose(MyControlPanel panel, string combo, object value)
        {
            // The combo is found through another test class's ToolItem helper and cast to
            // ToolStripComboBox.
            var box = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, combo);
            // The form is made the active window and the grid is focused before the selection
            // changes. The active window is reset in finally even if the change throws.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                // Setting SelectedValue triggers the combo's change handling, and WithAnswers
                // answers any dialog it raises. The value's type must match the combo's values:
                // SR01 and OR01 get strings, while MR01 and MS01 get long ids.
                EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; });
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Processes pending window messages, so work queued by the selection runs before the
            // test goes on.
            Application.DoEvents();
        }

        /// <summary>Clicks the panel's own tool-strip item (not one of the same name on a tab below it), answering its dialogs.</summary>
        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            // Own searches depth-first. A ToolStrip qualifies only if an item of this name,
            // searched through nested items too, belongs to this panel; otherwise the first
            // qualifying descendant is returned, or null. This skips same-named items on tabs
            // below the panel.
            Control Own(Control root) => root is ToolStrip strip && strip.Items.Find(item, true).Any(i => ((IEdenClickable)i).MyControlPanel == panel)
                ? root : root.Controls.Cast<Control>().Select(Own).FirstOrDefault(c => c != null);
            EdenPanels.Click(Own(panel), item, answers);
        }

        /// <summary>Clicks TBSTDADD, sets the columns' values and clicks TBSTDSAVE, as a user does; returns the dialogs.</summary>
        private static string AddAndSave(MyControlPanel panel, params object[] values)
        {
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            // "OK" answers any message the add raises.
            Click(panel, "TBSTDADD", "OK");
            // The add must leave the controller in edit mode; if it does not, the dialogs show
            // why.
            Assert.True(controller.IsEdit, Dialogs);
            var said = Save(panel, values);
            // A saved row leaves edit mode. A refused save keeps IsEdit true, and the dialogs
            // become the failure message.
            Assert.False(controller.IsEdit, said);
            return said;
        }

        /// <summary>Sets the columns' values in the row being edited and clicks TBSTDSAVE; returns the dialogs.</summary>
        private static string Save(MyControlPanel panel, params object[] values)
        {
            // Even indices are column names and odd ones are their values, so the array's length
            // must be even.
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
            // The form is the active window and the grid is focused during the save click, as in
            // Choose, and the active window is reset even on failure.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                Click(panel, "TBSTDSAVE", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Returns every dialog since the last clear, so in AddAndSave this includes messages
            // from the add as well as the save.
            return Dialogs;
        }

        /// <summary>Clicks TBSTDDELETE on the row of the id, answering its questions; returns the dialogs.</summary>
        private static string Delete(MyControlPanel panel, long id, params string[] answers)
        {
            // Reloads so rows inserted by SQL after the panel opened are in its data. The id then
            // goes to Listed before SelectRow picks the row.
            panel.ControlPanelController.ReloadData(true);
            M1Shipped.Listed(panel, id);
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            Click(panel, "TBSTDDELETE", answers);
            return Dialogs;
        }

        [Fact]
        public void Sr01AddsAnInvoiceNumberedInTheRegisterChosenOnItsStripAndDeletesIt()
        {
            EdenHost.Connect();
            // A register and an existing invoice numbered 7 in it, in June 2031.
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, typ_fkp) VALUES ('FK250', 'Faktury', 'FK')");
            var earlier = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_mg_rejestry, rok, mc, rok_kal, mc_kal) VALUES (7, 'F', :r, 2031, 6, 2031, 6)", "r", register);
            var sales = Open("edensr250a", "SR01", 2031, 6);
            try
            {
                // The register is chosen on the strip before adding, so the new invoice is
                // numbered in it.
                Choose(sales, "SR01_id_mg_rejestry", register.ToString());
                // Only term_p is set by hand; every other checked field comes from the panel.
                var said = AddAndSave(sales, "term_p", new DateTime(2031, 7, 15));
                // Expected values: number 8, one past the existing 7; period 2031/6 from the
                // login's working month; and d_vat equal to today.
                Assert.True("8|2031|6|2031|6|true".Equals(EdenHost.Scalar("SELECT nr_faktury || '|' || rok || '|' || mc || '|' || rok_kal || '|' || mc_kal || '|' || (d_vat = current_date) " +
                    "FROM mg_sprzedaz WHERE id_mg_rejestry = :r AND id <> :e", "r", register, "e", earlier)), said);

                // Excluding the earlier invoice leaves just the added one.
                var added = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM mg_sprzedaz WHERE id_mg_rejestry = :r AND id <> :e", "r", register, "e", earlier));
                // "Yes" confirms the delete and "OK" dismisses any message after it.
                said = Delete(sales, added, "Yes", "OK");
                Assert.True(0L.Equals(EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz WHERE id = :s", "s", added)), said);
            }
            finally
            {
                sales.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_sprzedaz WHERE id_mg_rejestry = :r; DELETE FROM mg_rejestry WHERE id = :r", "r", register);
            }
        }

        [Fact]
        public void Sr01RefusesDeletingAnInvoicePaidAtTheCashDesk()
        {
            EdenHost.Connect();
            // The invoice carries an id_ks_kasa_poz, the cash-desk case that delete is expected to
            // refuse.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, id_ks_kasa_poz) VALUES (25002, 'F', 9)");
            var sales = Open("edensr250b", "SR01", 2031, 6);
            try
            {
                var said = Delete(sales, invoice, "Yes", "OK");
                Assert.Contains("Po wykonaniu zapłaty do kasy nie można kasować!", said);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz WHERE id = :s", "s", invoice)));
            }
            finally
            {
                sales.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_sprzedaz WHERE id = :s", "s", invoice);
            }
        }

        [Fact]
        public void Or01AddsAnOrderForTheYearChosenOnItsStrip()
        {
            // Today's year is used both for the login's period and for the strip choice.
            var year = DateTime.Today.Year;
            var orders = Open("edenor250a", "OR01", year, 6);
            try
            {
                // The highest id before the add. The new order is then the one above it with
                // pr_marzy 12.5.
                var before = Convert.ToInt64(EdenHost.Scalar("SELECT coalesce(max(id), 0) FROM mg_zam_wlasne"));
                Choose(orders, "OR01_rok_kal", year.ToString());
                var said = AddAndSave(orders, "pr_marzy", 12.5m);
                // int.Equals(object) is true only for a boxed int, so rok_kal must also come back
                // as an int.
                Assert.True(year.Equals(EdenHost.Scalar("SELECT rok_kal FROM mg_zam_wlasne WHERE id > :b AND pr_marzy = 12.5", "b", before)), said);
            }
            finally
            {
                orders.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_zam_wlasne WHERE pr_marzy = 12.5");
            }
        }

        [Fact]
        public void Or01RefusesAnOrderUntilAYearIsChosen()
        {
            var orders = Open("edenor250b", "OR01", DateTime.Today.Year, 6);
            try
            {
                EdenHost.Dialogs.Clear();
                // No year is chosen on the strip, so the add is refused with a message and no edit
                // begins.
                Click(orders, "TBSTDADD", "OK");
                Assert.Contains("Nie można dodać zamówienia. Najpierw wybierz rok", Dialogs);
                Assert.False(orders.ControlPanelController.IsEdit);
            }
            finally
            {
                orders.MyForm.Dispose();
            }
        }

        [Fact]
        public void Mr01AddsADocumentOfTheTypeAndWarehouseChosenOnItsStrip()
        {
            EdenHost.Connect();
            // A warehouse, a document type with opera "1", and the mg_dowody_combo row linking the
            // two.
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('250', 'Magazyn 250')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ250', 'Przyjęcie', '1')");
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", store, "d", kind);
            var documents = Open("edenmr250a", "MR01", 2031, 6);
            try
            {
                // Both combos get the long ids, with the warehouse chosen before the type.
                Choose(documents, "MR01_id_mg_magazyny", store);
                Choose(documents, "MR01_id_mg_dowody", kind);
                var said = AddAndSave(documents, "osoba_odb", "Jan Odbiorca");
                // Expected values: numer 1, the chosen warehouse, opera 1, period 2031/6 and
                // today's date. The dialogs are appended to the actual value, so any message fails
                // the comparison and shows in it.
                Assert.Equal(("1|" + store + "|1|2031|6|true"), EdenHost.Scalar("SELECT numer || '|' || id_mg_magazyny || '|' || opera || '|' || rok_kal || '|' || mc_kal || '|' || (data = current_date) " +
                    "FROM mg_velsavik WHERE id_mg_dowody = :d", "d", kind) + said);
            }
            finally
            {
                documents.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id_mg_dowody = :d; DELETE FROM mg_dowody_combo WHERE id_mg_dowody = :d; DELETE FROM mg_dowody WHERE id = :d; DELETE FROM mg_magazyny WHERE id = :m", "d", kind, "m", store);
            }
        }
        /// <summary>Runs the body with M1's first open month set to the year and month given, as it was after.</summary>
        private static void WithM1OpenFrom(int year, int month, Action body)
        {
            EdenHost.Connect();
            // Adds an M1 row at 2026/3 only when none exists, so there is always a value to save
            // and restore.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            // The month is packed as year*100+month; for example, 2026 and 3 give 202603. Only one
            // M1 row is read.
            var saved = EdenHost.Scalar("SELECT rok_kal * 100 + mc_kal FROM iksys.moduly WHERE modul = 'M1' LIMIT 1");
            // Every M1 row gets the given year and month, which becomes the first open month for
            // the body.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :r, mc_kal = :m WHERE modul = 'M1'", "r", year, "m", month);
            try
            {
                body();
            }
            finally
            {
                // Unpacks the saved value, so 202603 / 100 gives 2026 and 202603 % 100 gives 3.
                // The restore runs even when the body throws.
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :s / 100, mc_kal = :s % 100 WHERE modul = 'M1'", "s", saved);
            }
        }

        [Fact]
        public void Mr01DeletesADocumentWithItsLinesAndRefusesOneOfAnArchivedMonth() => WithM1OpenFrom(2031, 6, () =>
        {
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('A291')");
            // Two PWKOM documents in one warehouse. June 2031 is the open month, while May 2031
            // lies before it and counts as archived.
            var open = Id("INSERT INTO mg_velsavik (numer, opera, rok_kal, mc_kal, id_mg_magazyny, id_mg_dowody) VALUES (29101, '1', 2031, 6, :m, (SELECT id FROM mg_dowody WHERE typdo = 'PWKOM'))", "m", store);
            var archived = Id("INSERT INTO mg_velsavik (numer, opera, rok_kal, mc_kal, id_mg_magazyny, id_mg_dowody) VALUES (29102, '1', 2031, 5, :m, (SELECT id FROM mg_dowody WHERE typdo = 'PWKOM'))", "m", store);
            // One line for each document, so whether the lines go with a deleted document can be
            // counted.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, ilosc) VALUES (:a, 2), (:b, 3)", "a", open, "b", archived);
            var documents = Open("edenmr291a", "MR01", 2031, 6);
            try
            {
                // Deleting the archived document is tried first and must show the archived-month
                // message.
                Assert.Contains("Miesiąc archiwalny w magazynie!", Delete(documents, archived, "Yes", "OK"));
                var said = Delete(documents, open, "Yes", "OK");
                // Only 29102 may remain, with a single line, its own, so the open document's line
                // was deleted with it.
                Assert.True("29102|1".Equals(EdenHost.Scalar("SELECT string_agg(numer::text, ',') || '|' || (SELECT count(*) FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (:a, :b)) " +
                    "FROM mg_velsavik WHERE id IN (:a, :b)", "a", open, "b", archived)), said);
            }
            finally
            {
                documents.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id IN (:a, :b)", "a", open, "b", archived);
            }
        });

        [Fact]
        public void Mr01RefusesEditingADocumentOfAnArchivedMonth() => WithM1OpenFrom(2031, 6, () =>
        {
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('B291')");
            var archived = Id("INSERT INTO mg_velsavik (numer, opera, rok_kal, mc_kal, id_mg_magazyny, id_mg_dowody) VALUES (29103, '1', 2031, 5, :m, (SELECT id FROM mg_dowody WHERE typdo = 'PWKOM'))", "m", store);
            var documents = Open("edenmr291b", "MR01", 2031, 6);
            try
            {
                M1Shipped.Listed(documents, archived);
                EdenPanels.SelectRow(documents, "id", archived);
                EdenHost.Dialogs.Clear();
                // BeginEdit is called directly rather than through a toolbar item. The
                // archived-month check must show its message and leave edit mode off.
                EdenPanels.WithAnswers(() => { documents.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.Contains("Miesiąc archiwalny w magazynie!", Dialogs);
                Assert.False(documents.ControlPanelController.IsEdit);
            }
            finally
            {
                documents.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id = :a", "a", archived);
            }
        });

        [Fact]
        public void Prr02AddsAGratingsOrderForTheYearChosenOnItsStripAndRefusesDeletingIt()
        {
            var year = DateTime.Today.Year;
            var orders = Open("edenprr250a", "PRR02", year, 6);
            try
            {
                Choose(orders, "PRR02_rok_kal", year.ToString());
                // il_km_wysylka 250.25 identifies the added row for the lookup and the cleanup.
                var said = AddAndSave(orders, "il_km_wysylka", 250.25m, "data_zlec", new DateTime(year, 3, 2));
                // The lookup also requires transport_nasz to be false on the added order.
                var order = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM kraty.kr_zlec WHERE il_km_wysylka = 250.25 AND rok_kal = :y AND NOT transport_nasz", "y", year));
                said = Delete(orders, order, "Yes", "OK");
                // Deleting is refused outright, and the order is still present afterwards.
                Assert.Contains("Nie można kasować zleceń. Można anulować.", said);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kr_zlec WHERE id = :o", "o", order)));
            }
            finally
            {
                orders.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_zlec WHERE il_km_wysylka = 250.25");
            }
        }

        [Fact]
        public void Ocr02DeletesAnOpenReceiptWithItsLinesAndRefusesAnApprovedOne()
        {
            EdenHost.Connect();
            // Only the first receipt has icolor set; the second, without it, is the one expected
            // to count as approved.
            var open = Id("INSERT INTO ocynk.oc_przyjecie (numer, icolor) VALUES (25001, 8)");
            var approved = Id("INSERT INTO ocynk.oc_przyjecie (numer) VALUES (25002)");
            var receipts = Open("edenocr250a", "OCR02", 2031, 6);
            try
            {
                var said = Delete(receipts, approved, "Yes", "OK");
                Assert.Contains("Przyjęcie towaru zatwierdzone - nie można kasować", said);
                said = Delete(receipts, open, "Yes", "OK");
                // Only 25002 may remain, so the open receipt was deleted.
                Assert.True("25002".Equals(EdenHost.Scalar("SELECT string_agg(numer::text, ',') FROM ocynk.oc_przyjecie WHERE id IN (:a, :b)", "a", open, "b", approved)), said);
            }
            finally
            {
                receipts.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie WHERE id IN (:a, :b)", "a", open, "b", approved);
            }
        }
        [Fact]
        public void Ms01AddsAnItemOfTheKindChosenOnItsStripOnceItsIndexHasTheKindsFormat()
        {
            EdenHost.Connect();
            // Kind W250 has indeks_min 3, indeks_max 5 and a regex requiring a leading capital
            // letter.
            var kind = Id("INSERT INTO mg_aslin (aslin, indeks_min, indeks_max, indeks_regex) VALUES ('W250', 3, 5, '^[A-Z]')");
            var items = Open("edenms250a", "MS01", 2031, 6);
            try
            {
                Choose(items, "MS01_id_mg_aslin", kind);
                EdenHost.Dialogs.Clear();
                Click(items, "TBSTDADD", "OK");
                // A2 starts with a capital but has two characters, below indeks_min 3, and the
                // save is refused with the format message.
                Assert.Contains("Indeks ma błędny format", Save(items, "indek", "A2", "nazwa", "Śruba M8"));
                // The refused save keeps the row in edit with nazwa still set, so the second Save
                // changes only indek.
                Assert.True(items.ControlPanelController.IsEdit);
                var said = Save(items, "indek", "S250");
                // S250 has four characters and a leading capital, so the row is saved with the
                // name from the first attempt.
                Assert.True("Śruba M8".Equals(EdenHost.Scalar("SELECT nazwa FROM mg_slin WHERE id_mg_aslin = :k AND indek = 'S250'", "k", kind)), said);
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE id_mg_aslin = :k; DELETE FROM mg_aslin WHERE id = :k", "k", kind);
            }
        }

        [Fact]
        public void Ms01AddsARowWithNoErrorWhenAKindIsChosen()
        {
            EdenHost.Connect();
            var kind = Id("INSERT INTO mg_aslin (aslin) VALUES ('W250B')");
            var items = Open("edenms250b", "MS01", 2031, 6);
            try
            {
                Choose(items, "MS01_id_mg_aslin", kind);
                EdenHost.Dialogs.Clear();
                Click(items, "TBSTDADD", "OK");
                // IsNew shows a new row was started, and no dialog may appear.
                Assert.True(items.ControlPanelController.IsNew && EdenHost.Dialogs.Count == 0, Dialogs);
                // The new row is cancelled, so nothing is left in mg_slin.
                items.ControlPanelController.CancelEdit();
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_aslin WHERE id = :k", "k", kind);
            }
        }

        [Fact]
        public void Sr01AddsARowWithNoExceptionWhileNoRegisterExists()
        {
            EdenHost.Connect();
            // Empties mg_rejestry and, through CASCADE, every table with a foreign key to it, so
            // no register exists when adding.
            EdenHost.Execute("TRUNCATE mg_rejestry CASCADE");
            var sales = Open("edensr250n", "SR01", 2031, 6);
            try
            {
                EdenHost.Dialogs.Clear();
                Click(sales, "TBSTDADD", "OK");
                Assert.True(sales.ControlPanelController.IsNew && EdenHost.Dialogs.Count == 0, Dialogs);
                sales.ControlPanelController.CancelEdit();
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void Pkprej2AddsARoadCardAndRefusesOneWhoseOdometerGoesBack()
        {
            var cards = Open("edenpkp250a", "PKPREJ2", 2031, 6);
            try
            {
                // The odometer goes forward from 12500 to 12620, so the card is saved and dated
                // today.
                AddAndSave(cards, "stan_licznika_przed", 12500m, "stan_licznika_po", 12620m);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM zallelor_karty_drogowe WHERE stan_licznika_przed = 12500 AND data = current_date")));
                EdenHost.Dialogs.Clear();
                Click(cards, "TBSTDADD", "OK");
                // Reversed readings are refused on save. CancelEdit then drops the row, so no card
                // with 12620 before is stored.
                Assert.Contains("Stan licznika po mniejszy od stanu licznika przed.", Save(cards, "stan_licznika_przed", 12620m, "stan_licznika_po", 12500m));
                cards.ControlPanelController.CancelEdit();
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM zallelor_karty_drogowe WHERE stan_licznika_przed = 12620")));
            }
            finally
            {
                cards.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM zallelor_karty_drogowe WHERE stan_licznika_przed IN (12500, 12620)");
            }
        }

        [Fact]
        public void Sr06DeletesParkingTakingsAndRefusesApprovedOnes()
        {
            EdenHost.Connect();
            // Both takings are in June 2031; status false is open and true is approved.
            var open = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2031, 6, false)");
            var approved = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2031, 6, true)");
            var takings = Open("edensr250c", "SR06", 2031, 6);
            try
            {
                Assert.Contains("Po zatwierdzeniu wpływu z parkometrów nie można kasować!", Delete(takings, approved, "Yes", "OK"));
                var said = Delete(takings, open, "Yes", "OK");
                // Exactly one of the two rows remains, the approved one.
                Assert.True(1L.Equals(EdenHost.Scalar("SELECT count(*) FROM mg_wpl_park WHERE id IN (:a, :b)", "a", open, "b", approved)), said);
            }
            finally
            {
                takings.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_wpl_park WHERE id IN (:a, :b)", "a", open, "b", approved);
            }
        }

        [Fact]
        public void Prr01AddsAnOfferForTheCurrentYearOnItsStripAndRefusesDeletingIt()
        {
            var offers = Open("edenprr250b", "PRR01", DateTime.Today.Year, 6);
            try
            {
                // Only miejsce is set, and the lookup below expects the current year and status 0
                // on the new offer.
                AddAndSave(offers, "miejsce", "Kraków 250");
                var offer = Convert.ToInt64(EdenHost.Scalar("SELECT id FROM kraty.kro_zlec WHERE miejsce = 'Kraków 250' AND rok_kal = :y AND status = 0", "y", DateTime.Today.Year));
                // Deleting an offer is refused, and the row stays.
                Assert.Contains("Nie można kasować ofert. Można anulować.", Delete(offers, offer, "Yes", "OK"));
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kro_zlec WHERE id = :o", "o", offer)));
            }
            finally
            {
                offers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE miejsce = 'Kraków 250'");
            }
        }
    }
}
