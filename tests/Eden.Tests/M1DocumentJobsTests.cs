/*
 * Each test seeds its own rows with SQL, opens an M1 form on the named panel as a fresh login, and
 * runs one of the panel's jobs or numbered routines against a chosen row, while scripted answers
 * feed the dialogs it raises. It then checks the dialog texts and reads the rows back from the
 * database. Many tests also insert a second, identical row beside the target and assert that it
 * stays unchanged, which shows the job acted only on the chosen row. Id turns each insert into its
 * new key, and later queries bind those keys through name-value pairs.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's panel-bound jobs (Intrastat, scales, galvanizing, production returns, work logs), run on a panel of an opened form.</summary>
    [Collection("Eden")]
    public class M1DocumentJobsTests
    {
        /// <summary>
        /// RETURNING id is appended to the SQL and Convert.ToInt64 turns the scalar into a long, so
        /// the statement must be a single INSERT with no RETURNING clause of its own.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bmf09p1SetsTheEnteredWeightOnTheChosenIntrastatLine()
        {
            EdenHost.Connect();
            // Two identical lines of weight 1 are inserted, but the job runs only on the first;
            // the second shows whether any other row was touched.
            var line = Id("INSERT INTO intrastat_poz (masa_netto_kg, waga) VALUES (1, 1)");
            var other = Id("INSERT INTO intrastat_poz (masa_netto_kg, waga) VALUES (1, 1)");
            var panel = M1Shipped.Open("edenmf09p", "MF09P");

            // The job's weight prompt is answered with 12.5.
            var dialogs = M1Shipped.Run(panel, line, "M1BMF09P1", "12.5");

            Assert.True(dialogs.Contains("Wprowadź wagę"), dialogs);
            // Rows are aggregated in id order: the chosen line reads 12.5 12.5, with both weight
            // columns set, and the other keeps 1 1.
            Assert.Equal("12.5 12.5 | 1 1", EdenHost.Scalar("SELECT string_agg(masa_netto_kg || ' ' || waga, ' | ' ORDER BY id) FROM intrastat_poz WHERE id IN (:l, :o)", "l", line, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpro16mwLeavesTheQuantityAndTellsOfTheScaleErrorWhenNoScaleAnswers()
        {
            EdenHost.Connect();
            // The line starts with no quantity, so a failed reading shows up as the column still
            // being NULL.
            var line = Id("INSERT INTO mg_zam_obce_poz (ilosc) VALUES (NULL)");
            var panel = M1Shipped.Open("edenpro16m", "PRO16M");

            // No scale on port COM1: the reading fails (-1003) and nothing is stored.
            var dialogs = M1Shipped.Run(panel, line, "M1BPRO16MW");

            // Exactly two dialogs are expected: the reading error, and last the service message.
            Assert.True(EdenHost.Dialogs.Count == 2 && dialogs.Contains("Błąd odczytu wagi") && dialogs.EndsWith("Błąd wagi - skontaktuj się z serwisem"), dialogs);
            // Scalar gives DBNull.Value for a SQL NULL, so the quantity is compared with DBNull
            // rather than null.
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT ilosc FROM mg_zam_obce_poz WHERE id = :l", "l", line));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr03startMarksTheChosenHangingStartedWhenAnsweredYes()
        {
            EdenHost.Connect();
            // Hanger number 7 is quoted in the job's question text. Both hangings start with
            // icolor 3, no status and no start time.
            var hanger = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (7)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, icolor) VALUES (:t, 3)", "t", hanger);
            var other = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, icolor) VALUES (:t, 3)", "t", hanger);
            var panel = M1Shipped.Open("edenocr03", "OCR03");

            var dialogs = M1Shipped.Run(panel, hanging, "M1BOCR03START", "Yes");

            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("start podwieszania dla trawersy 7"), dialogs);
            // concat_ws skips NULLs, so the untouched hanging, whose status is still NULL, reads
            // "3 f". The chosen one reads "1 8 t": status 1, colour 8, start time set.
            Assert.Equal("1 8 t | 3 f", EdenHost.Scalar("SELECT string_agg(concat_ws(' ', status, icolor, data_start IS NOT NULL), ' | ' ORDER BY id) FROM ocynk.oc_podwieszanie WHERE id IN (:h, :o)",
                "h", hanging, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Prr08ChangesOnlyTheTransportCostOfAConfirmedReturn()
        {
            EdenHost.Connect();
            // Status 1 makes the return already confirmed, and the job warns of this before it
            // offers the cost change.
            var back = Id("INSERT INTO kraty.kr_wysylki_powrot (status, k_transport) VALUES (1, 10)");
            var other = Id("INSERT INTO kraty.kr_wysylki_powrot (status, k_transport) VALUES (1, 10)");
            var panel = M1Shipped.Open("edenprr08", "PRR08");

            // Yes answers the already-confirmed warning, and 25.50 answers the amount prompt.
            var dialogs = M1Shipped.Run(panel, back, "M1PRR08", "Yes", "25.50");

            Assert.True(dialogs.Contains("Pozycja już zatwierdzona") && dialogs.Contains("Wprowadź kwotę za transport"), dialogs);
            // Each cost is cast to text for string_agg: the chosen return reads 25.50 and the
            // other still reads 10.
            Assert.Equal("25.50 10", EdenHost.Scalar("SELECT string_agg(k_transport::text, ' ' ORDER BY id) FROM kraty.kr_wysylki_powrot WHERE id IN (:b, :o)", "b", back, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Prr08KeepsAConfirmedReturnClosedWhenTheTransportCostIsNotEntered()
        {
            EdenHost.Connect();
            var back = Id("INSERT INTO kraty.kr_wysylki_powrot (status, k_transport) VALUES (1, 10)");
            var panel = M1Shipped.Open("edenprr08e", "PRR08");
            EdenPanels.SelectRow(panel, "id", back);
            // Dialogs are cleared after the row is selected, so only the prompts raised by the
            // edit are checked.
            EdenHost.Dialogs.Clear();

            // Yes to changing the transport cost, then the amount's box closed without one.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Only Yes is scripted, so the amount prompt closes with no answer. The edit must then
            // be closed again and the cost left at 10.
            Assert.True(dialogs.Contains("Wprowadź kwotę za transport") && !panel.ControlPanelController.IsEdit, dialogs);
            Assert.Equal("10", EdenHost.Scalar("SELECT k_transport::text FROM kraty.kr_wysylki_powrot WHERE id = :b", "b", back));
            panel.MyForm.Dispose();
        }

        /// <summary>The F1 module's current month (March 2026, as the F1 tests set it) when no test set it yet.</summary>
        private static void F1Module()
        {
            // Sets both the working and the calendar year and month of module F1. The two
            // Pkprej3kasujf tests place their reports before or after this month.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
        }

        /// <summary>A daily report of a segmented group with its sales invoice (and that invoice's warehouse document) of the given month.</summary>
        private static long Report(int year, int month, out long invoice)
        {
            // Each call creates its own segmented group, an invoice numbered 9 and a warehouse
            // document pointing at that invoice, so two reports share no rows.
            var group = Id("INSERT INTO zallelor_dzienne_grupy (segmentacja) VALUES (true)");
            invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (9)");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:s)", "s", invoice);
            // The report is numbered R/4, which the deletion question quotes. It carries icolor 2
            // so the job's clearing of that colour can be checked.
            return Id("INSERT INTO zallelor_raporty_dzienne (id_mg_sprzedaz, numer, rok_kal, mc_kal, id_zallelor_dzienne_grupy, icolor) VALUES (:s, 'R/4', :y, :m, :g, 2)",
                "s", invoice, "y", year, "m", month, "g", group);
        }

        private static readonly string[] ReportColumns = { "id", "id_mg_sprzedaz", "numer", "rok_kal", "mc_kal", "id_zallelor_dzienne_grupy", "id_kontr_perso" };

        [Fact]
        public void Pkprej3kasujfDeletesTheReportsInvoiceWithItsWarehouseDocumentsAndUnlinksTheReport()
        {
            EdenHost.Connect();
            F1Module();
            long invoice, otherInvoice;
            // Both reports fall in January of next year, after F1's month. The second report and
            // its invoice must survive the job.
            var report = Report(DateTime.Now.Year + 1, 1, out invoice);
            var other = Report(DateTime.Now.Year + 1, 1, out otherInvoice);
            var panel = M1Shipped.Open("edenpkprej3", "PKPREJ3");

            var dialogs = M1Shipped.Run(panel, report, "M1PKPREJ3KASUJF", "Yes");

            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Czy usunąć fakturę sprzedaży do raportu R/4?"), dialogs);
            // count(*) comes back from PostgreSQL as bigint, so the expected values are longs (0L,
            // 1L).
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz WHERE id = :s", "s", invoice));
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :s", "s", invoice));
            // The report row remains but loses its invoice link and its colour; the text reads
            // true only if both are NULL.
            Assert.Equal("true", EdenHost.Scalar("SELECT (id_mg_sprzedaz IS NULL AND icolor IS NULL)::text FROM zallelor_raporty_dzienne WHERE id = :r", "r", report));
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :s", "s", otherInvoice));
            // The other report still points at its own invoice.
            Assert.Equal(otherInvoice, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM zallelor_raporty_dzienne WHERE id = :r", "r", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr01rozlanDeletesBothSettlementDocumentsAndClearsTheLinkOfTheChosenDocument()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('RZL')");
            // The rows form a chain of links: second points to first, the document points to
            // second, and other also points to first. Only the document is run on.
            var first = Id("INSERT INTO mg_velsavik (id_mg_velsavik_mm) VALUES (NULL)");
            var second = Id("INSERT INTO mg_velsavik (id_mg_velsavik_mm) VALUES (:f)", "f", first);
            // The document takes the RWKOM type id, looked up by typdo, and the RZL store.
            var document = Id("INSERT INTO mg_velsavik (id_mg_velsavik_mm, id_mg_magazyny, id_mg_dowody) VALUES (:s, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "s", second, "m", store);
            var other = Id("INSERT INTO mg_velsavik (id_mg_velsavik_mm) VALUES (:f)", "f", first);
            var panel = M1Shipped.Open("edenmr01", "MR01");

            var dialogs = M1Shipped.Run(panel, document, "M1MR01ROZLAN", "Yes");

            Assert.True(dialogs.Contains("Czy anulować poprzednie rozliczenie") && dialogs.Contains("Rozliczenie zostało anulowane"), dialogs);
            // First and second are deleted, leaving the document with its link cleared and other
            // still linked to first. With ids first=10, second=11, document=12 and other=13, the
            // result reads "12: 13:10".
            Assert.Equal(document + ": " + other + ":" + first, EdenHost.Scalar("SELECT string_agg(id || ':' || coalesce(id_mg_velsavik_mm::text, ''), ' ' ORDER BY id) FROM mg_velsavik WHERE id IN (:f, :s, :d, :o)",
                "f", first, "s", second, "d", document, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void FasduplikatSavesTheEnteredDuplicateDateOnTheChosenSalesInvoice()
        {
            EdenHost.Connect();
            // Both invoices start without a duplicate date.
            var invoice = Id("INSERT INTO mg_sprzedaz (b_cykliczna) VALUES (false)");
            var other = Id("INSERT INTO mg_sprzedaz (b_cykliczna) VALUES (false)");
            var panel = M1Shipped.Open("edenfasdup", "SR01");

            var dialogs = M1Shipped.Run(panel, invoice, "M1FASDUPLIKAT", "2026-12-20");

            Assert.True(dialogs.Contains("Wprowadź datę duplikatu") && dialogs.Contains("można wydrukować duplikat"), dialogs);
            // coalesce shows a missing date as -, so the chosen invoice shows the entered date and
            // the other shows -.
            Assert.Equal("2026-12-20 -", EdenHost.Scalar("SELECT string_agg(coalesce(d_duplikatu::text, '-'), ' ' ORDER BY id) FROM mg_sprzedaz WHERE id IN (:s, :o)", "s", invoice, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01PrMarzyCopiesTheOrdersChangedMarginToItsLines()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO mg_zam_wlasne (pr_marzy) VALUES (5)");
            var other = Id("INSERT INTO mg_zam_wlasne (pr_marzy) VALUES (5)");
            // The chosen order has one line with margin 5 and one with none. The other order's
            // single line, at 5, is the control.
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, pr_marzy) VALUES (:z, 1, 5), (:z, 2, NULL), (:o, 1, 5)", "z", order, "o", other);
            var panel = M1Shipped.Open("edenor01m", "OR01");
            EdenPanels.SelectRow(panel, "id", order);
            var controller = panel.ControlPanelController;

            // The margin field's routines: 1 before the edit, 3 after it.
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "pr_marzy");
                controller.SetCellValue("pr_marzy", 12.5m);
                controller.RunAlgorCv(3, "pr_marzy");
                return true;
            });

            // Both lines of the chosen order, including the one that had no margin, read 12.5,
            // while the other order keeps 5. This is read while the order's edit is still open and
            // unsaved.
            Assert.Equal("1:12.5 2:12.5 1:5", EdenHost.Scalar("SELECT string_agg(lporz || ':' || pr_marzy, ' ' ORDER BY id_mg_zam_wlasne, lporz) FROM mg_zam_wlasne_poz WHERE id_mg_zam_wlasne IN (:z, :o)",
                "z", order, "o", other));
            // The open edit is cancelled before the form is disposed.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        private static readonly string[] Mr01Columns = { "id", "id_mg_velsavik_mm", "osoba_print", "time_print", "id_ks_faz" };

        [Fact]
        public void Mr01BeforeSavingAPrintedDocumentAsksForAReasonOfEightCharactersAndRefusesAPostedInvoice()
        {
            EdenHost.Connect();
            // The purchase invoice has bloka_dekr true and a posting date; the routine's last
            // message refuses it as posted.
            var invoice = Id("INSERT INTO ks_faz (bloka_dekr, d_ksieg) VALUES (true, '2026-11-30')");
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('DRK')");
            // Setting osoba_print and time_print makes the document count as already printed,
            // which is what raises the reason prompt.
            var document = Id("INSERT INTO mg_velsavik (osoba_print, time_print, id_ks_faz, id_mg_magazyny, id_mg_dowody) VALUES ('anna', '2026-12-01 10:00', :f, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))",
                "f", invoice, "m", store);
            // Two archive rows are added for the document: an old reason with an end date, and an
            // open row with neither, which receives the new reason.
            EdenHost.Execute("INSERT INTO mg_velsavik_arch (id, powod, enddate) VALUES (:d, 'stary', '2026-12-01'), (:d, NULL, NULL)", "d", document);
            var panel = M1Shipped.Open("edenmr01a", "MR01");

            // The panel's routine 9, which its save runs first: a reason too short is refused and asked again.
            M1Shipped.Listed(panel, document);
            EdenPanels.SelectRow(panel, "id", document);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            // The answers are used in order: krótko is refused as too short, OK closes that
            // refusal, and the longer reason is then accepted.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorAv(9); return true; }, "krótko", "OK", "Zła ilość na dokumencie");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);

            Assert.True(dialogs.Contains("Dokument był już wydrukowany") && dialogs.Contains("Nie można zapisać bez podania przyczyny!"), dialogs);
            // The posted-invoice refusal is the last dialog, after the reason has been taken.
            Assert.True(dialogs.EndsWith("Nie można dodawać faktury zadekretowanej."), dialogs);
            // Ordering by enddate IS NULL puts the closed row (false) before the open one (true),
            // so the old reason comes first and the new one second.
            Assert.Equal("stary Zła ilość na dokumencie", EdenHost.Scalar("SELECT string_agg(powod, ' ' ORDER BY enddate IS NULL) FROM mg_velsavik_arch WHERE id = :d", "d", document));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr01specRefusesEditingALineOfADocumentWhosePurchaseInvoiceIsPosted()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO ks_faz (bloka_dekr, d_ksieg) VALUES (true, '2026-11-30')");
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('DRL')");
            var document = Id("INSERT INTO mg_velsavik (id_ks_faz, id_mg_magazyny, id_mg_dowody) VALUES (:f, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))",
                "f", invoice, "m", store);
            // The document tied to the posted invoice gets one line, with quantity 2.
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc) VALUES (:d, 1, 2)", "d", document);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenmr01spec", "MR01"), document, "M1MR01SPEC", "MR01SPEC");
            EdenHost.Dialogs.Clear();

            // EditRow tries to set ilosc to 5. Its "not edited" result, together with the
            // posted-invoice message, shows the edit was refused.
            var edited = EdenPanels.EditRow(lines, line, "ilosc", false, 3, new object[] { "ilosc", 5m }, "ilosc");

            Assert.True(edited == "not edited" && string.Join(" | ", EdenHost.Dialogs).Contains("Nie można poprawiać pozycji PZ. Faktura zadekretowana."),
                edited + ": " + string.Join(" | ", EdenHost.Dialogs));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void InwdopisanieRefusesWhenThePostingDateFallsInAClosedMonthOfTheWarehouse()
        {
            EdenHost.Connect();
            // The group's year is open; its posting date lies in January of the year before, a closed month.
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano, d_dopisania) VALUES ('G7', :y, false, :d)",
                "y", DateTime.Now.Year, "d", new DateTime(DateTime.Now.Year - 1, 1, 15));
            // The differences row belongs to the group. When the job refuses, the group's
            // roznice_dopisano must stay false.
            var differences = Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", group);
            var panel = M1Shipped.Open("edenmi04", "MI04");

            var dialogs = M1Shipped.Run(panel, differences, "M1INWDOPISANIE", "Yes");

            // Only the closed-month refusal appears, so the refusal comes before any confirmation
            // question.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Rok miesiąc archiwalny w module MAGAZYN"), dialogs);
            Assert.Equal(false, EdenHost.Scalar("SELECT roznice_dopisano FROM mg_grupy_inw WHERE id = :g", "g", group));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej3kasujfKeepsTheInvoiceOfAMonthClosedInAccounting()
        {
            EdenHost.Connect();
            F1Module();
            long invoice;
            // A report in January of F1's year, before F1's month, falls in a month closed in
            // accounting.
            var report = Report(2026, 1, out invoice);
            var panel = M1Shipped.Open("edenpkprej3a", "PKPREJ3");

            var dialogs = M1Shipped.Run(panel, report, "M1PKPREJ3KASUJF", "Yes");

            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Miesiąc archiwalny w księgowości"), dialogs);
            // Both the report's invoice link and the invoice's warehouse document remain.
            Assert.Equal(invoice, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM zallelor_raporty_dzienne WHERE id = :r", "r", report));
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :s", "s", invoice));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpro14pmaCancelsTheChosenMaterialDrawWithTheRemarkGiven()
        {
            EdenHost.Connect();
            // The draw with a NULL status is the one cancelled; the other, already false, is the
            // control.
            var draw = Id("INSERT INTO produkcja.pobor_materialu (ilosc, status) VALUES (4.5, NULL)");
            var other = Id("INSERT INTO produkcja.pobor_materialu (ilosc, status) VALUES (2, false)");
            var panel = M1Shipped.Open("edenpro14pm", "PRO14PM");

            var dialogs = M1Shipped.Run(panel, draw, "M1BPRO14PMA", "Yes", "Zmiana projektu");

            Assert.True(dialogs.Contains("Czy chcesz anulować zaznaczone pozycje") && dialogs.Contains("Podaj ewentualne uwagi"), dialogs);
            // The cancelled draw reads 0:Zmiana projektu:true, meaning quantity zeroed, remark
            // stored and status true. The other stays 2:-:false, with coalesce showing its missing
            // remark as -.
            Assert.Equal("0:Zmiana projektu:true 2:-:false", EdenHost.Scalar("SELECT string_agg(ilosc || ':' || coalesce(uwagi, '-') || ':' || status, ' ' ORDER BY id) FROM produkcja.pobor_materialu WHERE id IN (:d, :o)",
                "d", draw, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01ClosesTheContractChosenOnAFinalInvoiceWhenAnsweredYes()
        {
            EdenHost.Connect();
            // The contract is open (blokada false), and its number is quoted in the question.
            var contract = Id("INSERT INTO ks_umowy (nr_umowy, blokada) VALUES ('U/3/2026', false)");
            // The invoice starts as type Z and is edited to K inside the scripted block.
            var invoice = Id("INSERT INTO mg_sprzedaz (typ) VALUES ('Z')");
            var panel = M1Shipped.Open("edensr01k", "SR01");
            EdenPanels.SelectRow(panel, "id", invoice);
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();

            // The invoice edited to a final one (K) on the contract, then its check (routine 42, which its after-save routine 10 runs) for the firm DEM.
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("id_ks_umowy", contract);
                controller.SetCellValue("typ", "K");
                // The routine is called directly, without saving the invoice, so the contract's
                // lock is the only write that is checked.
                controller.Algor.RunAlgor("SR01", 42);
                return true;
            }, "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy zakończyć wybraną umowę o numerze U/3/2026"), dialogs);
            Assert.Equal(true, EdenHost.Scalar("SELECT blokada FROM ks_umowy WHERE id = :u", "u", contract));
            // The still-open edit is cancelled before the form is disposed.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr06cWithdrawsOnlyAHangerNotYetSent()
        {
            EdenHost.Connect();
            var hanger = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (9)");
            // Only the sent hanging has data_send set; both start at status 1 with icolor 3.
            var sent = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_send, status, icolor) VALUES (:t, now(), 1, 3)", "t", hanger);
            var waiting = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, status, icolor) VALUES (:t, 1, 3)", "t", hanger);
            var panel = M1Shipped.Open("edenocr06c", "OCR06");

            // Both are asked about; only the one not sent goes back to hanging.
            var dialogs = M1Shipped.Run(panel, sent, "M1BOCR06C", "Yes") + " | " + M1Shipped.Run(panel, waiting, "M1BOCR06C", "Yes");

            // Splitting on the question and subtracting one counts how often it appears: twice,
            // once for each run.
            Assert.Equal(2, dialogs.Split(new[] { "Czy wycofać trawersę 9 do punktu podwieszanie" }, StringSplitOptions.None).Length - 1);
            // The sent hanging keeps 1 3, while the waiting one moves to status 2 and colour 5.
            Assert.Equal("1 3 | 2 5", EdenHost.Scalar("SELECT string_agg(status || ' ' || icolor, ' | ' ORDER BY id) FROM ocynk.oc_podwieszanie WHERE id IN (:s, :w)", "s", sent, "w", waiting));
            panel.MyForm.Dispose();
        }
    }
}
