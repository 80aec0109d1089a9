/*
 * Drives the budget plan and execution panels through the GUI test host, with a live database
 * behind it. Each test first seeds rows with SQL through EdenHost. It then opens the panel the way
 * a user does, from a module menu item or a master's item via M1Shipped.Spec. Next it clicks a
 * strip item, or sets a cell and fires its field rule. Finally it checks the dialogs collected in
 * EdenHost.Dialogs and the rows read back by Scalar. Tests usually clear Dialogs just before the
 * action under test, so an assertion sees only that action's messages. Each test disposes the
 * forms it opened.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The budget plan's and execution's panels of 121_b1_budget_panels.sql: plan documents and their lines
    /// (DR01B, DR01BS), the plan lines of a kind (DR01BSL), the execution summary (DR01D), an object's
    /// reports with their lines and labour plan (DR01F, DR01FSPEC, DR01BSR), the daily report's staff
    /// (DR01MSPEC) and the month's topics (DS12S), each opened from the module's menu or its master's item.
    /// </summary>
    [Collection("Eden")]
    public class B1PlanPanelTests
    {
        /// <summary>
        /// Joins every collected dialog text with " | " so a failed assertion prints them all, and
        /// Contains checks can run over one string; for example, dialogs "A" and "B" become "A |
        /// B".
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Clicks the panel's own strip item (not one of the panels on its tabs), the window manager's active form set, as PanelAddTests does.</summary>
        private static void Own(Eden.Src.Gui.Controls.MyControlPanel panel, string item, params string[] answers)
        {
            // Makes the panel's form the active window for the click, then clears it back to
            // IntPtr.Zero at 25 so later clicks elsewhere do not inherit this form.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            // Looks up the strip item by name on this panel, not on its tab panels, and clicks it;
            // each answer is given to the dialogs the click raises, in order, as "Yes" or "OK" in
            // the tests below.
            EdenPanels.ClickItem((Eden.Src.Gui.IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, item), answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>Saves the panel's edited row by its save item, as a user does.</summary>
        private static void Save(Eden.Src.Gui.Controls.MyControlPanel panel, params string[] answers) => Own(panel, "TBSTDSAVE", answers);

        /// <summary>The tab of the kind (its panel) below a plan line of the object, on a plan document of version 1, opened as the user opens it: DR01B, "Pozycje planu", the line.</summary>
        internal static Eden.Src.Gui.Controls.MyControlPanel KindTab(string login, string kind, object obj)
        {
            // Seeds a plan document for March 2026, version 1, books 1; its id links the line at
            // 35 and opens the lines panel at 36.
            var doc = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi, tytul) VALUES (2026, 3, 1, 1, 'Plan') RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_plandow_poz (id_ks_plandow, id_sl_obiekt) VALUES (:d, :o) RETURNING id", "d", doc, "o", obj);
            // DR01B is opened under the given login, then the "Pozycje planu" lines panel is
            // opened under this document only.
            var lines = M1Shipped.Spec(B1PanelTests.Open(login, "MMB1DR01B", "DR01B"), doc, "B1DR01BS", "DR01BS");
            // The line is selected first so the kind tab shown next lists the rows of that line's
            // object.
            EdenPanels.SelectRow(lines, "id", line);
            return EdenPanels.ShowTab(lines, kind);
        }

        /// <summary>
        /// A plan entered as a user enters it: on DR01B Dodaj, the document's period, version, books and title typed, Zapisz;
        /// its "Pozycje planu", a line of an object added; the line's Koszty tab, a cost added (its value the price times
        /// the quantity): stored under the line's object as a cost, shown on that tab only. On DR01D the table K chosen, a
        /// correction of the object's plan added.
        /// </summary>
        [Fact]
        public void APlanDocumentWithALineItsCostAndACorrectionAreEnteredThroughThePanels()
        {
            // Connect comes before any SQL or panel in each test that uses the database.
            EdenHost.Connect();
            // Object at position 5 with account 402-05; its position and name form the list text
            // "5 - Przedszkole" picked at 60, and the account is what the save must copy into the
            // line (63).
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, konto) VALUES (2026, 1, 5, 'Przedszkole', '402-05') RETURNING id");
            var docs = B1PanelTests.Open("edenplanadd", "MMB1DR01B", "DR01B");
            try
            {
                // Enters the document's cells and saves it as a user would; no id comes back, so
                // 56 finds the new row by its title.
                F1LedgerDictionariesRegistersTests.Add(docs, "rok", (short)2026, "mc", (short)3, "wersja", (short)1, "ksiegi", (short)1, "tytul", "Plan przedszkola");
                var doc = EdenHost.Scalar("SELECT id FROM budzet.plan_dok WHERE tytul = 'Plan przedszkola'");
                var lines = M1Shipped.Spec(docs, doc, "B1DR01BS", "DR01BS");
                // Own is used so the Add acts on the lines panel's own strip.
                Own(lines, "TBSTDADD");
                // The object picked from its cell's list as shown ("5 - Przedszkole"), the cell left for the description.
                M1WarehouseReceiptIssueStockTests.PickFromList(lines, "id_sl_obiekt", "5 - Przedszkole");
                M1WarehouseReceiptIssueStockTests.Type(lines, "opis", "Remont sali");
                Save(lines);
                // The query matches document, description and object together, so a missing line
                // yields null and fails just as a wrong account does; Dialogs is the message shown
                // on failure.
                Assert.True("402-05".Equals(EdenHost.Scalar("SELECT konto FROM ks_plandow_poz WHERE id_ks_plandow = :d AND opis = 'Remont sali' AND id_sl_obiekt = :o", "d", doc, "o", obj)), Dialogs);

                var costs = EdenPanels.ShowTab(lines, "DR01PRIROLIO");
                // A cost of 4 at 12.5 on the Koszty tab; its value is expected as 4 × 12.5 = 50.
                F1LedgerDictionariesRegistersTests.Add(costs, "nazwa", "Farba", "ilosc", 4m, "cena", 12.5m);

                // The cost is looked up by object and name, not by plan line; "K 50.00" is its
                // source K and value 50 joined by a space.
                Assert.Equal("K 50.00", EdenHost.Scalar("SELECT zrodlo || ' ' || wartosc FROM ks_plan_b WHERE id_sl_obiekt = :o AND nazwa = 'Farba'", "o", obj));
                // One row on the Koszty tab and none on the DR01BSM tab (70) shows the cost is
                // listed under the costs kind only.
                Assert.Equal(1, costs.ControlPanelController.Count);
                Assert.Equal(0, EdenPanels.ShowTab(lines, "DR01BSM").ControlPanelController.Count);
            }
            finally
            {
                // Disposed in finally so the form closes even when an assertion above fails.
                docs.MyForm.Dispose();
            }

            // DR01D is opened from the B1 module's menu, not from a master panel.
            var summary = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DR01D", "DR01D");
            try
            {
                var table = (System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(summary, "DR01D_tabela");
                // Choosing K here switches the summary to the corrections table, where the Add at
                // 83 is allowed.
                table.ComboBox.SelectedValue = "K";
                // The summary's own strip (its tabs below it have theirs).
                Own(summary, "TBSTDADD");
                // Moves the current row to the last one (with 3 rows, position 2), where the test
                // takes the newly added row to be, before its cells are set.
                summary.ControlPanelController.Position = summary.ControlPanelController.Count - 1;
                // Year and month are shorts and the object id a long (Convert.ToInt64 of the
                // Scalar result); the correction amount is -20.
                foreach (var (column, value) in new (string, object)[] { ("rok", (short)2026), ("mc", (short)3), ("id_sl_obiekt", Convert.ToInt64(obj)), ("konto", "402-05"), ("kw_plan", -20m) })
                    summary.ControlPanelController.SetCellValue(column, value);
                Save(summary);

                // kw_plan is cast to text so the stored amount is compared as an exact string.
                Assert.Equal("-20.00", EdenHost.Scalar("SELECT kw_plan::text FROM ks_planzsz WHERE id_sl_obiekt = :o", "o", obj));
            }
            finally
            {
                summary.MyForm.Dispose();
            }
        }

        [Fact]
        public void Dr01bKeepsADocumentWithLinesWhoseLinesOpenUnderItAndTakeTheirObjectsAccountOnSave()
        {
            EdenHost.Connect();
            // A declaration for version 4; DR01BS's opening reads the document's version, so
            // without it opening the lines could raise a dialog and fail 120.
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul, show_limity) VALUES (4, 'Plan 2026', true)");
            // The object carries account 401-01 and analytics W1 and Z3; the save at 127 must copy
            // all three into the line.
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, konto, sub1, sub3) VALUES (2026, 4, 1, 'Szkoła', '401-01', 'W1', 'Z3') RETURNING id");
            var doc = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, wersja, ksiegi, tytul, kwota) VALUES (2026, 3, 4, 1, 'Plan szkoły', 500) RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_plandow_poz (id_ks_plandow, id_sl_obiekt, opis) VALUES (:d, :o, 'Remont dachu') RETURNING id", "d", doc, "o", obj);
            // A second document with its own line, so the count of 1 at 121 shows that the lines
            // panel lists only its own document's lines.
            var otherDoc = EdenHost.Scalar("INSERT INTO budzet.plan_dok (rok, mc, tytul) VALUES (2026, 3, 'Inny plan') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plandow_poz (id_ks_plandow, opis) VALUES (:d, 'Inna pozycja')", "d", otherDoc);
            var panel = B1PanelTests.Open("edendr01bsb1", "MMB1DR01B", "DR01B");
            EdenPanels.SelectRow(panel, "id", doc);
            // Cleared so the assertion at 114 sees only the delete's dialogs.
            EdenHost.Dialogs.Clear();

            // The delete item: DR01B's rule (A11) keeps a document whose lines remain.
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");

            Assert.Contains("Przed skasowaniem dokumentu wykasuj najpierw wszystkie pozycje ze specyfikacji tego dokumentu", Dialogs);
            // The document still exists after the refused delete, even though "Yes" was given to
            // the question.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM budzet.plan_dok WHERE id = :id", "id", doc)));

            // Its lines (item "Pozycje planu"): this document's only, DR01BS's opening (A01) reads the document's version.
            EdenHost.Dialogs.Clear();
            var lines = M1Shipped.Spec(panel, doc, "B1DR01BS", "DR01BS");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(1, lines.ControlPanelController.Count);

            // Saved (A09), the line takes its object's account and analytics.
            EdenPanels.SelectRow(lines, "id", line);
            // BeginEdit runs inside WithAnswers, the same wrapper every edit in these tests uses
            // before cells are set.
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.BeginEdit(); return true; });
            lines.ControlPanelController.SetCellValue("opis", "Remont dachu i rynien");
            Save(lines);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // One concatenated string checks the new description together with the copied account
            // and analytics; a null column would make the whole string null and fail.
            Assert.Equal("Remont dachu i rynien 401-01 W1 Z3", EdenHost.Scalar("SELECT opis || ' ' || konto || ' ' || sub1 || ' ' || sub3 FROM ks_plandow_poz WHERE id = :id", "id", line));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01bslStageIsTheAccountingMonthOfTheCalendarMonthTyped()
        {
            EdenHost.Connect();
            // The books' year starts in April: calendar month 5 is accounting month 2.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'F1', 2026, 1 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'F1')");
            // The current start month is kept and restored in finally (162), so other tests see
            // the books' year as it was.
            var saved = EdenHost.Scalar("SELECT mc_startowy FROM iksys.moduly WHERE modul = 'F1' LIMIT 1");
            EdenHost.Execute("UPDATE iksys.moduly SET mc_startowy = 4 WHERE modul = 'F1'");
            try
            {
                var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2026, 1, 9, 'Limitowany') RETURNING id");
                // Stored with month 1 and stage 10, so a stage of 2 at 156 can only come from the
                // month's rule.
                var line = EdenHost.Scalar("INSERT INTO ks_plan_b (id_sl_obiekt, mc_kal, etap, wartosc) VALUES (:o, 1, 10, 100) RETURNING id", "o", obj);
                var panel = KindTab("edendr01bslb1", "DR01BSL", obj);
                EdenPanels.SelectRow(panel, "id", line);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });
                // Calendar month 5 with the year starting in April is expected to give accounting
                // month 2.
                panel.ControlPanelController.SetCellValue("mc_kal", (short)5);

                // The month's rule (DR01BSL_mc_kal) sets the stage.
                W1RegisterStocktakingTests.FieldChanged(panel, "mc_kal");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal(2, Convert.ToInt32(panel.ControlPanelController.GetCellValue("etap")));
                // The edit is cancelled, so the row keeps its stored month and stage.
                panel.ControlPanelController.CancelEdit();
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.moduly SET mc_startowy = :m WHERE modul = 'F1'", "m", saved);
            }
        }

        [Fact]
        public void Dr01dChangesRecordsOnlyInTheCorrectionsTable()
        {
            EdenHost.Connect();
            // A plan row outside any correction, for March 2026, account 401, amount 100.
            var row = EdenHost.Scalar("INSERT INTO ks_planzsz (rok, mc, konto, kw_plan) VALUES (2026, 3, '401', 100) RETURNING id");
            var panel = B1PanelTests.Open("edendr01db1", "MMB1DR01D", "DR01D");
            EdenPanels.SelectRow(panel, "id", row);
            EdenHost.Dialogs.Clear();

            // The delete item outside the corrections table: refused (A11) before the question.
            Own(panel, "TBSTDDELETE", "Yes");

            Assert.Contains("Tylko w tabeli 'Korekty' można kasować rekordy", Dialogs);
            // The row still exists: the refusal comes before the question, so the "Yes" answer
            // never deletes it.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_planzsz WHERE id = :id", "id", row)));

            // The table K (corrections) chosen on the tool strip: the delete goes on.
            var table = (System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "DR01D_tabela");
            // With table K chosen, the same delete is expected to go through.
            table.ComboBox.SelectedValue = "K";
            EdenPanels.SelectRow(panel, "id", row);
            EdenHost.Dialogs.Clear();
            Own(panel, "TBSTDDELETE", "Yes");

            // The refusal text is absent this time, and the row count drops to 0 (189).
            Assert.DoesNotContain("Korekty", Dialogs);
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_planzsz WHERE id = :id", "id", row)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01dAddsARowAtTheFirstDodajWhenKorektyIsChosen()
        {
            EdenHost.Connect();
            var panel = B1PanelTests.Open("edendr01dkb1", "MMB1DR01D", "DR01D");
            try
            {
                var table = (System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "DR01D_tabela");
                // Setting the table inside WithAnswers lets any dialog raised by the change be
                // answered without blocking the test.
                EdenPanels.WithAnswers(() => table.ComboBox.SelectedValue = "K");
                EdenHost.Dialogs.Clear();
                // "OK" is ready for a dialog; the assertion at 205 demands that none came and that
                // a single Add already gave a new row.
                Own(panel, "TBSTDADD", "OK");

                Assert.True(panel.ControlPanelController.IsNew && EdenHost.Dialogs.Count == 0, Dialogs);
                // The new row is cancelled, not saved, so nothing is stored.
                panel.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>
        /// A plan of 10000 entered on DR01B, its line of object 1 with the plan 8000 typed (the amount DR01BS shows);
        /// its cost of stage 3 (8 × 250) on the Koszty tab; on DR01C "Przepisz do zbioru stanów": the month's state takes the line's plan, and "Porównanie planu, meldunków i
        /// wykonania" (BUDZETOBIEKT4 on DS06) prints it as the object's plan of costs.
        /// </summary>
        [Fact]
        public void APlanLineTypedOnItsPanelReachesTheStateAndBudzetobiekt4()
        {
            EdenHost.Connect();
            // The object's sub1 value D126 is what identifies its header line in the printed
            // report at 254.
            EdenHost.Execute("INSERT INTO sl_obiekt (rok, ksiegi, wersja, pozycja, nazwa, sub1) VALUES (2026, 1, 1, 1, 'Budynek B126', 'D126')");
            var docs = B1PanelTests.Open("edenplanstateb1", "MMB1DR01B", "DR01B");
            try
            {
                // Plan amount 10000 on the document; the line below gets its own plan of 8000,
                // which the report must show.
                F1LedgerDictionariesRegistersTests.Add(docs, "rok", (short)2026, "mc", (short)3, "wersja", (short)1, "ksiegi", (short)1, "tytul", "Plan B126", "kwota", 10000m);
                var lines = M1Shipped.Spec(docs, EdenHost.Scalar("SELECT id FROM budzet.plan_dok WHERE tytul = 'Plan B126'"), "B1DR01BS", "DR01BS");
                Own(lines, "TBSTDADD");
                M1WarehouseReceiptIssueStockTests.PickFromList(lines, "id_sl_obiekt", "1 - Budynek B126");
                // The line's plan is typed as text into kw_plan_zycz, the cell that shows the
                // amount on DR01BS.
                M1WarehouseReceiptIssueStockTests.Type(lines, "kw_plan_zycz", "8000");
                Save(lines);
                // Cost of stage 3 on the Koszty tab: 8 × 250 = 2000, the value checked on the
                // report's p14 line.
                F1LedgerDictionariesRegistersTests.Add(EdenPanels.ShowTab(lines, "DR01PRIROLIO"), "etap", (short)3, "nazwa", "Farba", "ilosc", 8m, "cena", 250m);
            }
            finally
            {
                docs.MyForm.Dispose();
            }

            var state = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DR01C", "DR01C");
            EdenHost.Dialogs.Clear();
            // The DR01C item that writes to the set of states; "Yes" and "OK" answer its question
            // and its closing message.
            EdenPanels.Click(state, "BDR01DZ", "Yes", "OK");
            state.MyForm.Dispose();
            var objects = EdenPanels.OpenModuleTab("MMMODB1", "MMB1DS06", "DS06");
            // Report parameters: period 2026/3, books 1, version "1" as a string, stage 3, source
            // K, with plan, reports and execution shown.
            var printer = EdenPanels.RunReportItem(objects, "B1BUDZETOBIEKT4", false, new System.Collections.Generic.Dictionary<string, object>
            {
                ["roka"] = 2026, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2026, ["mcKala"] = 3, ["wersja"] = "1", ["etap"] = 3,
                ["showPlan"] = true, ["showMeld"] = true, ["showWyko"] = true, ["zrodl"] = "K",
            });

            // The closing message must be there and no dialog text may hold a comma; the " | "
            // separator adds none.
            Assert.True(Dialogs.Contains("zostało zakończone") && !Dialogs.Contains(","), Dialogs);
            // The object's plan of costs (its state), then its cost of stage 3.
            var page = printer.myImage.Spooler[1];
            var row = page.FindIndex(line => line != null && line.StartsWith("BUDZETOBIEKT4;p01;D126;;1;Budynek B126;"));
            // The line right after the object's p01 header carries "K =>" and 8000.00, the state
            // copied from the line's plan.
            Assert.Equal("BUDZETOBIEKT4;p01;;;;;;;;K =>;8000.00;;", page[row + 1]);
            // A p14 line of source K and stage 3 for Farba with 2000.00 = 8 × 250.
            Assert.Contains(page, line => line != null && line.StartsWith("BUDZETOBIEKT4;p14;K;3;") && line.Contains(";Farba;") && line.Contains(";2000.00;"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bdr01bsrmCopiesTheChosenLabourPlanLineIntoTheObjectsReportUnlessTheObjectIsLocked()
        {
            EdenHost.Connect();
            // The object is locked (blokada true), so the first copy at 278 must be refused.
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, blokada) VALUES (2026, 4, 2, 'Most', true) RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2026, 4, 3, 'Droga') RETURNING id");
            var report = EdenHost.Scalar("INSERT INTO ks_meldunki (id_sl_obiekt, rok, symbol_m, numer_m) VALUES (:o, 2026, 'MR', 5) RETURNING id", "o", obj);
            // The labour line to copy: source R, kind R1, stage 3, Murowanie, 2 at 50 = 100.
            var chosen = EdenHost.Scalar("INSERT INTO ks_plan_b (id_sl_obiekt, etap, zrodlo, rodzaj, nazwa, ilosc, cena, wartosc) VALUES (:o, 3, 'R', 'R1', 'Murowanie', 2, 50, 100) RETURNING id", "o", obj);
            // Tynki belongs to the same object and Asfalt to the other one; the count of 2 at 273
            // shows that Asfalt is left out.
            EdenHost.Execute("INSERT INTO ks_plan_b (id_sl_obiekt, zrodlo, etap, nazwa, ilosc, cena, wartosc) VALUES (:o, 'R', 4, 'Tynki', 1, 10, 10), (:x, 'R', 3, 'Asfalt', 1, 99, 99)", "o", obj, "x", other);
            var panel = B1PanelTests.Open("edenbdr01bsrmb1", "MMB1DR01F", "DR01F");

            // The report's labour plan (item "Robocizna obiektu"): the lines of the report's object only.
            var labour = M1Shipped.Spec(panel, report, "B1DR01BSR", "DR01BSR");
            Assert.Equal(2, labour.ControlPanelController.Count);
            EdenPanels.SelectRow(labour, "id", chosen);
            EdenHost.Dialogs.Clear();

            // The object locked: no line goes into the report.
            EdenPanels.Click(labour, "BDR01BSRM");

            Assert.Contains("Obiekt zablokowany \n Nie można dodawać meldunków", Dialogs);
            // With the object locked, the report has no lines at all.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunki_spec WHERE id_ks_meldunki = :m", "m", report)));

            // Unlocked: the chosen line goes into the report's lines and is marked with the report's year/symbol/number.
            EdenHost.Execute("UPDATE sl_obiekt SET blokada = false WHERE id = :o", "o", obj);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(labour, "BDR01BSRM");

            Assert.Contains("Pozycja została przepisana do meldunku", Dialogs);
            // string_agg joins every line of the report, so this exact string means exactly one
            // line was copied, with its quantity, price and value as stored (2.0000, 50.0000,
            // 100.00).
            Assert.Equal("R R1 3 Murowanie 2.0000 50.0000 100.00", EdenHost.Scalar(
                "SELECT string_agg(zrodlo || ' ' || rodzaj || ' ' || etap || ' ' || nazwa || ' ' || ilosc || ' ' || cena0 || ' ' || wart0, ' | ') FROM ks_meldunki_spec WHERE id_ks_meldunki = :m", "m", report));
            // The chosen line is marked with the report's year, symbol and number: 2026, MR and 5
            // give "2026/MR/5".
            Assert.Equal("2026/MR/5", EdenHost.Scalar("SELECT meldunek FROM ks_plan_b WHERE id = :id", "id", chosen));
            // Counted over the whole table: only one marked line, so Tynki stayed unmarked.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_plan_b WHERE meldunek IS NOT NULL")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01fKeepsAReportWithLinesAndLocksTheReportNumberedZero()
        {
            EdenHost.Connect();
            // Report MR 7 gets a line at 302 so its delete is refused; report MR 0 is the one
            // expected to be locked against editing.
            var report = EdenHost.Scalar("INSERT INTO ks_meldunki (rok, symbol_m, numer_m) VALUES (2026, 'MR', 7) RETURNING id");
            var zero = EdenHost.Scalar("INSERT INTO ks_meldunki (rok, symbol_m, numer_m) VALUES (2026, 'MR', 0) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_meldunki_spec (id_ks_meldunki, nazwa) VALUES (:m, 'Beton')", "m", report);
            var panel = B1PanelTests.Open("edendr01fb1", "MMB1DR01F", "DR01F");
            EdenPanels.SelectRow(panel, "id", report);
            EdenHost.Dialogs.Clear();

            // The delete item: the report's rule (A11) keeps it while its lines remain.
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");

            Assert.Contains("Przed skasowaniem meldunku wykasuj najpierw wszystkie pozycje ze specyfikacji tego meldunku", Dialogs);
            // The report survives the refused delete.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunki WHERE id = :id", "id", report)));

            // Editing the report numbered 0 (A06): refused as locked.
            EdenPanels.SelectRow(panel, "id", zero);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });

            Assert.Contains("Rekord zablokowany", Dialogs);
            // Besides the message, the panel must not be left in edit mode.
            Assert.False(panel.ControlPanelController.IsEdit);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ds12sTopicBringsItsInspectorate()
        {
            EdenHost.Connect();
            // The topic carries inspectorate IN-7, which its rule must copy into the line's
            // inspektor cell.
            var topic = EdenHost.Scalar("INSERT INTO sl_temat (rok, inspektorat, temat_nr) VALUES (2026, 'IN-7', '12') RETURNING id");
            var month = EdenHost.Scalar("INSERT INTO ks_meldunek (rok, mc) VALUES (2026, 3) RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_meldunek_spec (id_ks_meldunek) VALUES (:m) RETURNING id", "m", month);
            var panel = B1PanelTests.Open("edends12sb1", "MMB1DS12", "DS12");
            var topics = M1Shipped.Spec(panel, month, "B1DS12S", "DS12S");
            EdenPanels.SelectRow(topics, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { topics.ControlPanelController.BeginEdit(); return true; });
            // The topic's id is set as a long, as the column's value, before its rule runs at 338.
            topics.ControlPanelController.SetCellValue("id_sl_temat", Convert.ToInt64(topic));

            // The topic's rule (DS12S_id_sl_temat).
            W1RegisterStocktakingTests.FieldChanged(topics, "id_sl_temat");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // IN-7 arrives in the line through the topic's rule; the edit is then cancelled so
            // nothing is saved.
            Assert.Equal("IN-7", topics.ControlPanelController.GetCellValue("inspektor"));
            topics.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr01mspecStaffKeyBringsThePersonsJobAndContractOrSaysThereIsNone()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kowal', 'Jan') RETURNING id");
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (oddzial) VALUES ('Budowy') RETURNING id");
            // The contract starts on 2025-01-01 at the Budowy department, before the report's day
            // of 2026-03-10, so it is active on that day.
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, id_ka_miejsce_prac) VALUES (:p, '2025-01-01', :m) RETURNING id", "p", person, "m", place);
            var job = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Murarz') RETURNING id");
            // The engagement under the contract gives the job Murarz.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, id_ka_stanowiska) VALUES (:u, '2025-01-01', :s)", "u", contract, "s", job);
            var day = EdenHost.Scalar("INSERT INTO ks_meldunekd (data, wersja) VALUES ('2026-03-10', '1') RETURNING id");
            var line = EdenHost.Scalar("INSERT INTO ks_meldunekd_poz (id_ks_meldunekd, lporz) VALUES (:d, 1) RETURNING id", "d", day);
            var panel = B1PanelTests.Open("edendr01mspecb1", "MMB1B1MELDUNEKD", "B1MELDUNEKD");
            var staff = M1Shipped.Spec(panel, day, "B1DR01MSPEC", "DR01MSPEC");
            EdenPanels.SelectRow(staff, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { staff.ControlPanelController.BeginEdit(); return true; });

            // An employee's key (person-P) on the report's day: the job, contract kind and department.
            staff.ControlPanelController.SetCellValue("klucz", person + "-P");
            W1RegisterStocktakingTests.FieldChanged(staff, "klucz");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Job, contract kind, department and person id are read in that order and joined by
            // spaces, so each must have been filled by the key's rule.
            Assert.Equal("Murarz Praca Budowy " + person, string.Join(" ", new[] { "stanowisko", "rodzaj_umowy", "dzial", "id_ka_perso" }.Select(f => staff.ControlPanelController.GetCellValue(f))));

            // A commission key (Z) with no commission contract: the person and kind from the key, and the message.
            staff.ControlPanelController.SetCellValue("klucz", person + "-Z");
            // The commission key has no matching contract; "OK" answers the message that follows.
            W1RegisterStocktakingTests.FieldChanged(staff, "klucz", "OK");

            Assert.Contains("Osoba nie posiada aktywnej umowy w danym dniu", Dialogs);
            // Even without a contract, the contract kind is taken from the key's letter Z.
            Assert.Equal("Zlecenie", staff.ControlPanelController.GetCellValue("rodzaj_umowy"));
            staff.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Dr01cVersionHidesTheAccountAndShowsTheObjectAsTheVersionSays()
        {
            var panel = B1PanelTests.Open("edendr01cb1", "MMB1DR01C", "DR01C");
            // Version 12's flags: account hidden (show_konto false) and object shown (show_obiekt
            // true).
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul, show_konto, show_obiekt) VALUES (12, 'Plan zbiorczy', false, true)");
            // The version and year are typed into the panel's filter cells before the item reads
            // them.
            W1RegisterStocktakingTests.Type(panel, "wersja", "12");
            W1RegisterStocktakingTests.Type(panel, "rok", "2026");
            EdenHost.Dialogs.Clear();

            // The version's item (DR01C A13): the account hidden and the object shown by the version's flags.
            EdenPanels.Click(panel, "B1DR01CWERSJA");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var hidden = panel.Grid.Model.HideCols;
            // HideCols is read per column: konto hidden True and id_sl_obiekt False, that is,
            // shown.
            Assert.Equal(new[] { "konto:True", "id_sl_obiekt:False" }, new[] { "konto", "id_sl_obiekt" }.Select(c => c + ":" + hidden[c]));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Dr01dVersionShowsAgainTheTabsAVersionReadBeforeHid()
        {
            var panel = B1PanelTests.Open("edendr01db1", "MMB1DR01D", "DR01D");
            // Version 13 shows no kind, so every tab goes; version 14 shows the materials'.
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul) VALUES (13, 'Bez rodzajów')");
            EdenHost.Execute("INSERT INTO pr_deklaracja (wersja, tytul, show_materialy) VALUES (14, 'Materiały', true)");
            // The panel's single tab control; Single throws if there is none or more than one.
            var tabs = panel.Panel2.Controls.OfType<Eden.Src.Gui.Controls.MyTabControlAdv>().Single();
            // Lists the texts of the visible tabs joined by ", "; an empty string means every tab
            // is hidden.
            string Shown() => string.Join(", ", tabs.TabPages.Cast<Eden.Src.Gui.Controls.MyTabPageAdv>().Where(p => p.TabVisible).Select(p => p.Text));
            try
            {
                W1RegisterStocktakingTests.Type(panel, "rok", "2026");
                W1RegisterStocktakingTests.Type(panel, "wersja", "13");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "B1DR01DWERSJA");
                Assert.Equal("", Shown());

                // Reading version 14 after 13 must show the materials' tab again, proving that
                // tabs hidden by one version come back with the next.
                W1RegisterStocktakingTests.Type(panel, "wersja", "14");
                EdenPanels.Click(panel, "B1DR01DWERSJA");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("Wykonanie - materiały", Shown());
                // The shown tab can still be opened by its name DR01DM.
                Assert.Equal("DR01DM", EdenPanels.ShowTab(panel, "DR01DM").Name);
            }
            finally
            {
                panel.MyForm.Dispose();
                // Removes both declarations so they do not stay behind for other tests.
                EdenHost.Execute("DELETE FROM pr_deklaracja WHERE wersja IN (13, 14)");
            }
        }
        [Fact]
        public void Dr01fspecKeepsTheLinesOfALockedObjectsReportAndALineOfStageZero()
        {
            EdenHost.Connect();
            // A locked object whose report MW 3 has a line of stage 2; a delete there must be
            // refused for the object's lock.
            var locked = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa, blokada) VALUES (2026, 4, 8, 'Wiadukt', true) RETURNING id");
            var report = EdenHost.Scalar("INSERT INTO ks_meldunki (id_sl_obiekt, rok, symbol_m, numer_m) VALUES (:o, 2026, 'MW', 3) RETURNING id", "o", locked);
            var line = EdenHost.Scalar("INSERT INTO ks_meldunki_spec (id_ks_meldunki, etap, nazwa) VALUES (:m, 2, 'Zbrojenie') RETURNING id", "m", report);
            // Report MW 4 has no object, so the refusal of its stage-0 line at 450 comes from the
            // stage alone.
            var open = EdenHost.Scalar("INSERT INTO ks_meldunki (rok, symbol_m, numer_m) VALUES (2026, 'MW', 4) RETURNING id");
            var closed = EdenHost.Scalar("INSERT INTO ks_meldunki_spec (id_ks_meldunki, etap, nazwa) VALUES (:m, 0, 'Zamknięta') RETURNING id", "m", open);
            var panel = B1PanelTests.Open("edendr01fspecb1", "MMB1DR01F", "DR01F");
            var lines = M1Shipped.Spec(panel, report, "B1DR01FSPEC", "DR01FSPEC");
            EdenPanels.SelectRow(lines, "id", line);
            EdenHost.Dialogs.Clear();

            // The delete item on a line of the locked object's report: refused (A11, BLOKOBIEKT 2).
            EdenPanels.Click(lines, "TBSTDDELETE", "Yes");

            Assert.Contains("Obiekt zablokowany", Dialogs);
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunki_spec WHERE id = :id", "id", line)));

            // A line of stage 0 in a report of no object: refused as locked.
            lines = M1Shipped.Spec(panel, open, "B1DR01FSPEC", "DR01FSPEC");
            EdenPanels.SelectRow(lines, "id", closed);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(lines, "TBSTDDELETE", "Yes");

            Assert.Contains("Rekord zablokowany", Dialogs);
            // Both lines remain after their refused deletes.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_meldunki_spec WHERE id = :id", "id", closed)));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Dr01bsmItemBringsItsNameUnitAndVatRate()
        {
            EdenHost.Connect();
            var unit = EdenHost.Scalar("INSERT INTO mg_jmiar (jmiar) VALUES ('wor') RETURNING id");
            // The item has a name, the unit inserted at 460 and VAT rate 5; these three are what
            // its rule must bring into the line.
            var item = EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('CEM-25', 'Cement 25 kg', :j, 5) RETURNING id", "j", unit);
            var obj = EdenHost.Scalar("INSERT INTO sl_obiekt (rok, wersja, pozycja, nazwa) VALUES (2026, 1, 10, 'Magazyn') RETURNING id");
            // A materials line (source M) with an old name, which the item's rule must replace.
            var line = EdenHost.Scalar("INSERT INTO ks_plan_b (id_sl_obiekt, zrodlo, nazwa, ilosc, cena) VALUES (:o, 'M', 'stara nazwa', 1, 1) RETURNING id", "o", obj);
            var panel = KindTab("edendr01bsmslinb1", "DR01BSM", obj);
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });
            panel.ControlPanelController.SetCellValue("id_mg_slin", Convert.ToInt64(item));

            // The item's rule (DR01BSM_id_mg_slin, through DR01BSR_id_mg_slin).
            W1RegisterStocktakingTests.FieldChanged(panel, "id_mg_slin");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The name, unit id and VAT rate are read and joined, so the old name "stara nazwa"
            // would fail the check.
            Assert.Equal("Cement 25 kg " + unit + " 5", string.Join(" ", new[] { "nazwa", "id_mg_jmiar", "id_sl_vat" }.Select(f => panel.ControlPanelController.GetCellValue(f))));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }
    }
}
