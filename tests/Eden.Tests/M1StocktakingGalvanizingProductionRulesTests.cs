/*
 * Checks the rules that shipped M1 tabs run on their own events: refusals of edit and delete,
 * checks before save, column filling, and button routines. Each test seeds rows through EdenHost
 * SQL and opens a tab with M1Shipped. It then selects a row and triggers delete, edit, a button or
 * an algorithm event, with scripted answers fed to the dialogs. Assertions read the dialog text
 * captured in EdenHost.Dialogs and check whether the rows still exist. The Delete and BeginEdit
 * helpers clear the dialog log before acting, so each assertion sees only the text of that action.
 * Stocktaking tests first rewrite the M1 row of iksys.moduly to January of the current year.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The panels' own rules of stocktaking, galvanizing and production (av_algor, cv_algor on), run by the host at the tabs' events.</summary>
    [Collection("Eden")]
    public class M1StocktakingGalvanizingProductionRulesTests
    {
        /// <summary>
        /// Built anew on each read from the captured log, so after a Clear it holds only the
        /// dialogs shown since then.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Same INSERT ... RETURNING id pattern, with the key converted to long so it can be
        /// compared and bound.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Returns 1 while the row exists and 0 after a delete. The table name is concatenated into
        /// the SQL, while the id is bound as a parameter.
        /// </summary>
        private static long Count(string table, object id) =>
            Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM " + table + " WHERE id = :id", "id", id));

        /// <summary>
        /// Selects the row by id, clears the log, and clicks the standard delete button. Answers
        /// are consumed in order: usually "Yes" to confirm the delete, then "OK" to close a refusal
        /// message.
        /// </summary>
        private static void Delete(Eden.Src.Gui.Controls.MyControlPanel panel, object id, params string[] answers)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", answers);
        }

        /// <summary>
        /// Reports whether the controller really entered edit mode; a refusing rule leaves IsEdit
        /// false after showing its message, which "OK" closes.
        /// </summary>
        private static bool BeginEdit(Eden.Src.Gui.Controls.MyControlPanel panel, object id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            var editing = panel.ControlPanelController.IsEdit;
            // A successful edit is cancelled at once, so no pending change is left for the test's
            // later steps.
            if (editing)
            {
                panel.ControlPanelController.CancelEdit();
            }
            return editing;
        }

        [Fact]
        public void Mi01RefusesToDeleteAGroupOfAnArchivedYearOrWithPostedDifferencesAndDeletesAnOpenOne()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            // Replaces the M1 row so the module's working period is January of the current year.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'M1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('M1', :y, 1, :y, 1)", "y", year);
            var open = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('MI01A', :y, false)", "y", year);
            var posted = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('MI01B', :y, true)", "y", year);
            var panel = M1Shipped.Open("edenmi01del", "MI01");
            var rok = panel.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "MI01_rok");
            panel.MyForm.SaveView(":mc", (short)6);

            // June of last year lies before the module's working month: archived.
            rok.Text = (year - 1).ToString();
            // "Yes" confirms the delete and "OK" closes the refusal message.
            Delete(panel, open, "Yes", "OK");
            Assert.Contains("Rok archiwalny - kasowanie niemożliwe!!", Dialogs);
            Assert.Equal(1L, Count("mg_grupy_inw", open));

            // In the current year the posted group is still refused, but for its posted
            // differences; the assertion also rules out the archived-year message.
            rok.Text = year.ToString();
            Delete(panel, posted, "Yes", "OK");
            Assert.True(Dialogs.Contains("Różnice inwentaryzacyjne na tej grupie są już dopisane") && !Dialogs.Contains("Rok archiwalny"), Dialogs);
            Assert.Equal(1L, Count("mg_grupy_inw", posted));

            // Only "Yes" is given: the open group of the current year passes both checks, is
            // deleted, and shows no message to close.
            Delete(panel, open, "Yes");
            Assert.Equal(0L, Count("mg_grupy_inw", open));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ocr03AsksBeforeDeletingAStartedHangingAndDeletesOnlyOnYes()
        {
            EdenHost.Connect();
            // A hanging whose data_start is already set, which makes delete ask a second question.
            var started = Id("INSERT INTO ocynk.oc_podwieszanie (data_start) VALUES (now())");
            var panel = M1Shipped.Open("edenocr03del", "OCR03");

            // "No" to the second question keeps the row; the same delete with "Yes" then removes
            // it.
            Delete(panel, started, "Yes", "No");
            Assert.Contains("Trawersa ma już wprowadzony 'Start podwieszania'", Dialogs);
            Assert.Equal(1L, Count("ocynk.oc_podwieszanie", started));

            Delete(panel, started, "Yes", "Yes");
            Assert.Equal(0L, Count("ocynk.oc_podwieszanie", started));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro14pmKeepsACancelledDrawFromEditing()
        {
            EdenHost.Connect();
            // Two draws: the refused one has status true, and the other has status false.
            var cancelled = Id("INSERT INTO produkcja.pobor_materialu (ilosc, status) VALUES (2, true)");
            var draw = Id("INSERT INTO produkcja.pobor_materialu (ilosc, status) VALUES (3, false)");
            var panel = M1Shipped.Open("edenpro14pm", "PRO14PM");
            Assert.False(BeginEdit(panel, cancelled));
            Assert.Contains("Pozycja anulowana - Poprawa niemożliwa", Dialogs);
            Assert.True(BeginEdit(panel, draw), Dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro18lLetsOnlyAServiceLoginEditTheListsPriorityAndMachines()
        {
            EdenHost.Connect();
            // The list's only row; its key is not needed.
            Id("INSERT INTO produkcja.urzadzenia_listy (priorytet, material) VALUES (1, 'S235')");
            var panel = M1Shipped.Open("edenpro18l", "PRO18L");
            // With the login as Open set it up, both columns are enabled.
            Assert.True(IsEnabled(panel, "priorytet") && IsEnabled(panel, "maszyny"));
            panel.MyForm.Dispose();

            // Clearing is_service for this login and reopening PRO18L must disable both columns.
            EdenHost.Execute("UPDATE iksys.users SET is_service = false WHERE user_name = 'edenpro18l'");
            panel = M1Shipped.Tab("PRO18L");
            Assert.False(IsEnabled(panel, "priorytet") || IsEnabled(panel, "maszyny"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mi02specAndMi04specKeepTheLinesOfAGroupWithPricedSheetsOrPostedDifferences()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'M1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('M1', :y, 1, :y, 1)", "y", year);
            var priced = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('MI02S', :y, false)", "y", year);
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", priced);
            var line = Id("INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, lporz, ilosc) VALUES (:a, 1, 4)", "a", sheet);
            var zc = Id("INSERT INTO mg_asn_zc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", priced);
            // A priced sheet (mg_asn_zc) for the same group is what blocks deleting the count
            // sheet's line.
            EdenHost.Execute("INSERT INTO mg_asn_zc_poz (id_mg_asn_zc, lporz, i_spisana) VALUES (:z, 1, 4)", "z", zc);
            var panel = M1Shipped.Open("edenmi02spec", "MI02");
            panel.MyForm.SaveView(":mc", (short)6);
            // Opens the lines of the count sheet below MI02.
            var spec = M1Shipped.Spec(panel, sheet, "M1MI02SPEC", "MI02SPEC");
            Delete(spec, line, "Yes", "OK");
            Assert.Contains("Istnieją wygenerowane wcześniej arkusze z cenami", Dialogs);
            Assert.Equal(1L, Count("mg_asn_bc_poz", line));
            panel.MyForm.Dispose();

            var posted = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('MI04S', :y, true)", "y", year);
            // The differences belong to a group with roznice_dopisano true, so deleting their line
            // is refused.
            var differences = Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", posted);
            var difference = Id("INSERT INTO mg_rinw_poz (id_mg_roznice_inw, lporz, i_roznic) VALUES (:r, 1, 2)", "r", differences);
            panel = M1Shipped.Tab("MI04");
            panel.MyForm.SaveView(":mc", (short)6);
            spec = M1Shipped.Spec(panel, differences, "M1MI04SPEC", "MI04SPEC");
            Delete(spec, difference, "Yes", "OK");
            Assert.Contains("Różnice inwentaryzacyjne na tej grupie są już dopisane", Dialogs);
            Assert.Equal(1L, Count("mg_rinw_poz", difference));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Oca02AndOca03KeepThePointsAndRecipesAHangingUsed()
        {
            EdenHost.Connect();
            var used = Id("INSERT INTO ocynk.sl_punkty (nazwa) VALUES ('P1')");
            var free = Id("INSERT INTO ocynk.sl_punkty (nazwa) VALUES ('P2')");
            var recipe = Id("INSERT INTO ocynk.sl_receptura (nazwa) VALUES ('R1')");
            // The used point is referenced by both a hanging and an unloading, while the free
            // point has neither; the recipe is also used by the hanging.
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie (id_sl_punkty, id_sl_receptura) VALUES (:p, :r)", "p", used, "r", recipe);
            EdenHost.Execute("INSERT INTO ocynk.oc_odwieszanie (id_sl_punkty) VALUES (:p)", "p", used);
            var panel = M1Shipped.Open("edenoca02", "OCA02");
            Assert.False(BeginEdit(panel, used));
            Assert.Contains("Nie można poprawiać - punkt już był wykorzystany na podwieszaniu i na odwieszaniu", Dialogs);
            Delete(panel, used, "Yes", "OK");
            Assert.Contains("Nie można kasować - punkt już był wykorzystany na podwieszaniu i na odwieszaniu", Dialogs);
            Assert.Equal(1L, Count("ocynk.sl_punkty", used));
            // Only "Yes" is given, since the unused point deletes without a refusal.
            Delete(panel, free, "Yes");
            Assert.Equal(0L, Count("ocynk.sl_punkty", free));
            panel.MyForm.Dispose();

            panel = M1Shipped.Tab("OCA03");
            Delete(panel, recipe, "Yes", "OK");
            Assert.Contains("Nie można kasować - receptura już była uźyta", Dialogs);
            Assert.Equal(1L, Count("ocynk.sl_receptura", recipe));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ButtonsSetTheReceiptDateTheCnCodeAndTheUnloadingsStart()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('OD1')");
            // The receipt's document type is the mg_dowody row with typdo 'RWKOM'.
            var document = Id("INSERT INTO mg_velsavik (numer, id_mg_magazyny, id_mg_dowody) VALUES (71, :m, (SELECT id FROM mg_dowody WHERE typdo = 'RWKOM'))", "m", store);
            var panel = M1Shipped.Open("edenbmr01odb", "MR01");
            // Running the button sets data_odb to today's date, as the next assertion checks.
            M1Shipped.Run(panel, document, "M1BMR01DATAODB", "");
            Assert.Equal(DateTime.Today, EdenHost.Scalar("SELECT data_odb FROM mg_velsavik WHERE id = :d", "d", document));
            panel.MyForm.Dispose();

            var line = Id("INSERT INTO intrastat_poz (waga) VALUES (10)");
            panel = M1Shipped.Tab("MF09P");
            // The text "84713000" is supplied as the dialog answer, and the assertion expects it
            // stored in kod_towaru_cn.
            M1Shipped.Run(panel, line, "M1BMF09P2", "84713000");
            Assert.Equal("84713000", EdenHost.Scalar("SELECT kod_towaru_cn FROM intrastat_poz WHERE id = :l", "l", line));
            panel.MyForm.Dispose();

            // The traverse's number 17 appears in the question asked before the start is set.
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (17)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", traverse);
            var unloading = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie) VALUES (:h)", "h", hanging);
            panel = M1Shipped.Tab("OCR04");
            var dialogs = M1Shipped.Run(panel, unloading, "M1BOCR04START", "Yes");
            Assert.Contains("Czy zaznaczyć start odwieszania dla trawersy 17 ?", dialogs);
            // Expects status 1, icolor 8 and a set data_start. PostgreSQL renders the boolean as
            // text "true", which Replace turns into "True".
            Assert.Equal("1 8 True", EdenHost.Scalar("SELECT status || ' ' || icolor || ' ' || (data_start IS NOT NULL) FROM ocynk.oc_odwieszanie WHERE id = :u", "u", unloading).ToString().Replace("true", "True"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr02sCopiesAnotherEstimatesLinesAndKeepsALockedLineUnchangedAtSave()
        {
            EdenHost.Connect();
            var source = Id("INSERT INTO mg_kosztorys (numer, lporz, symbol) VALUES ('K1', 901, 'ZR')");
            // The source estimate has two lines, and the first one is locked (blokada true).
            EdenHost.Execute("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, nazwa, ilosc, cena0, blokada) VALUES (:k, 1, 'Rura', 2, 10, true), (:k, 2, 'Kolano', 4, 3, false)", "k", source);
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K2', 902)");
            var panel = M1Shipped.Open("edenmr02s", "MR02");
            var lines = M1Shipped.Spec(panel, estimate, "M1MR02S", "MR02S");

            EdenHost.Dialogs.Clear();
            // The button takes the source estimate's id as its answer and copies its lines. The
            // expected rows keep lporz, name, quantity and the lock, and mark both lines as added
            // (poz_dodana true).
            EdenPanels.Click(lines, "M1BMR02SK", source.ToString());
            Assert.Equal("1 Rura 2.000 True True|2 Kolano 4.000 False True", EdenHost.Scalar("SELECT string_agg(lporz || ' ' || nazwa || ' ' || ilosc || ' ' || " +
                "initcap(blokada::text) || ' ' || initcap(poz_dodana::text), '|' ORDER BY lporz) FROM mg_kosztorys_poz WHERE id_mg_kosztorys = :k", "k", estimate));

            var locked = EdenHost.Scalar("SELECT id FROM mg_kosztorys_poz WHERE id_mg_kosztorys = :k AND lporz = 1", "k", estimate);
            // Reloading makes the grid hold the copied rows before the locked one is selected.
            lines.ControlPanelController.ReloadData(true, true);
            EdenPanels.SelectRow(lines, "id", locked);
            var controller = lines.ControlPanelController;
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("ilosc", 7m);
                // Seeding result true and then running save event 9 lets the rule's refusal show
                // as Algor.Result turning false.
                controller.Algor.DodajZmienna("result", true);
                controller.RunAlgorAv(9);
                return true;
            }, "OK");
            Assert.Contains("Pozycja kosztorysu jest zablokowana.", Dialogs);
            Assert.False(controller.Algor.Result);
            // Cancelling drops the quantity of 7 that the rule refused.
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr06specKeepsTheCashBoxesOfApprovedTakings()
        {
            EdenHost.Connect();
            // status true marks the takings as approved, which blocks both edit and delete of its
            // cash boxes.
            var approved = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 2, true)");
            var box = Id("INSERT INTO mg_wpl_park_spec (id_mg_wpl_park, lporz, kwota) VALUES (:p, 1, 120)", "p", approved);
            var panel = M1Shipped.Open("edensr06spec", "SR06");
            var spec = M1Shipped.Spec(panel, approved, "M1SR06SPEC", "SR06SPEC");
            Assert.False(BeginEdit(spec, box));
            Assert.Contains("Po zatwierdzeniu wpływów z parkometrów nie można poprawiać!", Dialogs);
            Delete(spec, box, "Yes", "OK");
            Assert.Contains("Po zatwierdzeniu wpływów z parkometrów nie można kasować!", Dialogs);
            Assert.Equal(1L, Count("mg_wpl_park_spec", box));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr04KeepsAnInvoicedOrderAndRefusesAnEndBeforeTheStart()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('S0', 'Abonament roczny')");
            var invoice = Id("INSERT INTO mg_sprzedaz DEFAULT VALUES");
            // Setting id_mg_sprzedaz links the order to a sales invoice; the second order has no
            // invoice and runs through 2026.
            var invoiced = Id("INSERT INTO mg_rej_ab (numer, rok, id_mg_slin, ilosc, id_mg_sprzedaz) VALUES (1, 2026, :s, 1, :f)", "s", item, "f", invoice);
            var order = Id("INSERT INTO mg_rej_ab (numer, rok, d_od, d_do, id_mg_slin, ilosc) VALUES (2, 2026, '2026-01-01', '2026-12-31', :s, 2)", "s", item);
            var panel = M1Shipped.Open("edensr04", "SR04");
            Assert.False(BeginEdit(panel, invoiced));
            Assert.Contains("Po utworzeniu faktury sprzedaży nie można poprawiać!", Dialogs);
            Delete(panel, invoiced, "Yes", "OK");
            Assert.Contains("Po utworzeniu faktury nie można kasować!", Dialogs);
            Assert.Equal(1L, Count("mg_rej_ab", invoiced));

            // The dates' order, checked before the save.
            EdenPanels.SelectRow(panel, "id", order);
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // The end date 31 December 2025 falls before the start date of 1 January 2026, so
                // event 9 refuses it.
                controller.SetCellValue("d_do", new DateTime(2025, 12, 31));
                controller.Algor.DodajZmienna("result", true);
                controller.RunAlgorAv(9);
                return true;
            }, "OK");
            Assert.Contains("'Data do' nie może być wcześniejsza od 'daty od'", Dialogs);
            Assert.False(controller.Algor.Result);
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mr02DocumentsGroupsAndLinesKeepWhatALockOrASubgroupHolds()
        {
            EdenHost.Connect();
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K3', 903)");
            var locked = Id("INSERT INTO mg_kosztorys_velsavik (id_mg_kosztorys, typdo, numer, data, status) VALUES (:k, 'RW', 1, '2026-02-01', true)", "k", estimate);
            var line = Id("INSERT INTO mg_kosztorys_velsavik_poz (id_mg_kosztorys_velsavik, ilosc) VALUES (:d, 3)", "d", locked);
            var group = Id("INSERT INTO mg_kosztorys_grupy (id_mg_kosztorys, nazwa) VALUES (:k, 'Instalacje')", "k", estimate);
            // A subgroup under the group; its key is not needed.
            Id("INSERT INTO mg_kosztorys_grupy (id_mg_kosztorys, id_mg_kosztorys_grupy, nazwa) VALUES (:k, :g, 'Woda')", "k", estimate, "g", group);
            var panel = M1Shipped.Open("edenmr02sb", "MR02");

            var documents = M1Shipped.Spec(panel, estimate, "M1MR02SB", "MR02SB");
            Delete(documents, locked, "Yes", "OK");
            Assert.Contains("Kasowanie niemożliwe - Dokument zablokowany", Dialogs);
            Assert.Equal(1L, Count("mg_kosztorys_velsavik", locked));

            // Opens the lines below the locked document, in the documents spec.
            var lines = M1Shipped.Spec(documents, locked, "M1MR02SA", "MR02SA");
            Assert.False(BeginEdit(lines, line));
            Assert.Contains("Poprawa niemożliwa w zablokowanym dokumencie", Dialogs);
            Delete(lines, line, "Yes", "OK");
            Assert.Contains("Kasowanie niemożliwe w zablokowanym dokumencie", Dialogs);
            Assert.Equal(1L, Count("mg_kosztorys_velsavik_poz", line));

            // A group holding a subgroup stays, without a word.
            var groups = M1Shipped.Spec(panel, estimate, "M1MR02SGR", "MR02SGR");
            // Only "Yes" is given and no message is expected, yet the group stays because it holds
            // a subgroup.
            Delete(groups, group, "Yes");
            Assert.Equal(1L, Count("mg_kosztorys_grupy", group));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr07specKeepsThePickupsOfAnApprovedRun()
        {
            EdenHost.Connect();
            var run = Id("INSERT INTO zallelor_wywoz (numer, data, status) VALUES (7, '2026-03-02', true)");
            var pickup = Id("INSERT INTO zallelor_wywoz_spec (id_zallelor_wywoz, lporz, ilosc1) VALUES (:w, 1, 2)", "w", run);
            // Unlike the other tests, this one creates its own user and company row, logs in, and
            // opens SR07 through the module menu items.
            EdenHost.Connect();
            EdenHost.AddUser("edensr07spec", "Marek Magazyn", "Mag#2026M1");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
            Assert.True(EdenHost.LogIn("edensr07spec", "Mag#2026M1"), Dialogs);
            var panel = EdenPanels.OpenModuleTab("MMMODB1", "MMB1SR07", "SR07");
            var spec = M1Shipped.Spec(panel, run, "M1SR07SPEC", "SR07SPEC");
            Assert.False(BeginEdit(spec, pickup));
            Assert.Contains("Po zatwierdzeniu nie można poprawiać!", Dialogs);
            Delete(spec, pickup, "Yes", "OK");
            Assert.Contains("Po zatwierdzeniu dnie można kasować!", Dialogs);
            Assert.Equal(1L, Count("zallelor_wywoz_spec", pickup));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ocr05specFillsTheItemsNameAndWeighsTheQuantityLessTheDeduction()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('OC-1', 'Kratownica')");
            var note = Id("INSERT INTO ocynk.oc_wydanie (status, icolor) VALUES (0, 1)");
            var line = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz) VALUES (:w, 1)", "w", note);
            var panel = M1Shipped.Open("edenocr05spec", "OCR05");
            var spec = M1Shipped.Spec(panel, note, "M1OCR05SPEC", "OCR05SPEC");
            EdenPanels.SelectRow(spec, "id", line);
            var controller = spec.ControlPanelController;
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // Each value is set, then event 3 runs for that column. Choosing the item fills
                // nazwa, and setting the deduction recomputes ilosc_kg: 120 - 20 = 100.
                controller.SetCellValue("id_mg_slin", item);
                controller.RunAlgorCv(3, "id_mg_slin");
                controller.SetCellValue("ilosc", 120m);
                controller.SetCellValue("odliczyc", 20m);
                controller.RunAlgorCv(3, "odliczyc");
                return true;
            });
            Assert.True("Kratownica".Equals(controller.GetCellValue("nazwa")), Dialogs);
            Assert.Equal(100m, Convert.ToDecimal(controller.GetCellValue("ilosc_kg")));

            // A deduction over the quantity is refused.
            EdenPanels.WithAnswers(() =>
            {
                // A deduction of 130 exceeds the quantity of 120, so it is refused with a message
                // that "OK" closes.
                controller.SetCellValue("odliczyc", 130m);
                controller.RunAlgorCv(3, "odliczyc");
                return true;
            }, "OK");
            Assert.Contains("Ilość do odliczenia nie może być większą od ilości podstawowej", Dialogs);
            controller.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void InwskreslenieUndoesTheGroupsPostedDifferencesOnlyWhenPosted()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year;
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'M1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('M1', :y, 1, :y, 1)", "y", year);
            // The posted group owns differences and one document with a line; an unrelated
            // document and an open group with its own differences are added beside it.
            var posted = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano, d_dopisania) VALUES ('SKR1', :y, true, current_date)", "y", year);
            var differences = Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", posted);
            var document = Id("INSERT INTO mg_velsavik (numer, id_mg_grupy_inw) VALUES (1, :g)", "g", posted);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc) VALUES (:d, 1, 2)", "d", document);
            var other = Id("INSERT INTO mg_velsavik (numer) VALUES (2)");
            var open = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('SKR2', :y, false)", "y", year);
            var notPosted = Id("INSERT INTO mg_roznice_inw (id_mg_grupy_inw) VALUES (:g)", "g", open);
            var panel = M1Shipped.Open("edeninwskr", "MI04");

            // For the group without posted differences the routine only shows a message, answered
            // with "OK".
            var dialogs = M1Shipped.Run(panel, notPosted, "M1INWSKRESLENIE", "OK");
            Assert.Contains("Różnice inwentaryzacyjne dla grupy SKR2 nie zostały dopisane", dialogs);

            // "Yes" confirms the undo. Only the group's own document is deleted, the other
            // document stays, and the group's flag returns to false.
            dialogs = M1Shipped.Run(panel, differences, "M1INWSKRESLENIE", "Yes", "OK");
            Assert.Contains("Dopisane różnice inwentaryzacyjne dla grupy SKR1 zostały skreślone", dialogs);
            Assert.Equal(0L, Count("mg_velsavik", document));
            Assert.Equal(1L, Count("mg_velsavik", other));
            Assert.Equal(false, EdenHost.Scalar("SELECT roznice_dopisano FROM mg_grupy_inw WHERE id = :g", "g", posted));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Reads whether the grid column's style allows editing.
        /// </summary>
        private static bool IsEnabled(Eden.Src.Gui.Controls.MyControlPanel panel, string column) =>
            panel.Grid.GetColStyleInfo(column).Enabled;
    }
}
