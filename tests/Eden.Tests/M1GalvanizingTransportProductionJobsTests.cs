/*
 * Exercises the buttons and field scripts of galvanizing, transport and production panels against
 * a live database. Each test connects, inserts its own rows through Id, opens a panel with
 * M1Shipped.Open and drives it through Mark, Click, Edit, Type, Enter or M1Shipped.Run. It then
 * checks either the dialogs gathered in EdenHost.Dialogs or values read back with EdenHost.Scalar.
 * Click, Edit and Enter clear EdenHost.Dialogs before acting, so an assertion sees only the
 * dialogs of its own action. Lines pumps pending UI events before reading the controller's rows,
 * so filters started by typing have been applied. Every test disposes its panel's form at the end.
 */
using System;
using System.Globalization;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's galvanizing, transport and production buttons (148_m1_galvanizing_transport_production_jobs.sql), started by their items on their panels.</summary>
    [Collection("Eden")]
    public class M1GalvanizingTransportProductionJobsTests
    {
        /// <summary>
        /// Appends RETURNING id so each insert yields the new row's key. nameValuePairs alternate
        /// parameter names and values, as in Id(report, "n", "D/1", "y", year). The statement must
        /// be an INSERT that can take the suffix.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The rows of the given ids marked on the panel's grid (what GridSelRow reads).</summary>
        private static void Mark(MyControlPanel panel, params long[] ids)
        {
            // Clearing first makes the ids of this call the whole selection. Mark(panel) with no
            // ids therefore leaves nothing marked, which the first M1PKPREJ3OBL click relies on.
            panel.Grid.Selections.Clear();
            foreach (var id in ids)
            {
                // SelectRow moves the controller's position to the row. The next line turns that
                // position into a grid row index and adds the whole row to the selections, so
                // several ids accumulate instead of replacing one another.
                EdenPanels.SelectRow(panel, "id", id);
                panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }
        }

        /// <summary>
        /// Returns every dialog the click raised, joined with " | ". The answers go on to
        /// EdenPanels.Click for dialogs that ask something. Clearing first keeps dialogs of earlier
        /// actions out of the result.
        /// </summary>
        private static string Click(MyControlPanel panel, string item, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        [Fact]
        public void Pkprej3oblSumsTheHoursAtTheirPricesOfTheMarkedDailyReportsOnly()
        {
            EdenHost.Connect();
            var year = DateTime.Now.Year + 2;
            // Effective and extra hours are parameters multiplied by a one-hour interval, so a
            // null :d leaves godz_dod_2 null. Travel is always 1.5 hours at 40.
            const string report = "INSERT INTO zallelor_raporty_dzienne (numer, rok_kal, mc_kal, godz_efekt, cena_efekt, godz_przejazd, cena_przejazd, godz_dod_2, cena_dod_2) " +
                "VALUES (:n, :y, 1, :e::numeric * interval '1 hour', 100, interval '1:30', 40, :d::numeric * interval '1 hour', 10)";
            var first = Id(report, "n", "D/1", "y", year, "e", 2, "d", 0.5);
            // The second report has no extra hours; its null part must add nothing rather than
            // void the report's value, which gives the 160 in the expected sum.
            var second = Id(report, "n", "D/2", "y", year, "e", 1, "d", null);
            Id(report, "n", "D/3", "y", year, "e", 7, "d", 1);
            var panel = M1Shipped.Open("edenpkprej3obl", "PKPREJ3");

            Mark(panel);
            // With nothing marked, the job stops with its message instead of summing the whole
            // list.
            Assert.Equal("SiT: \nNie zaznaczono rekordów.", Click(panel, "M1PKPREJ3OBL"));
            Mark(panel, first, second);
            var dialogs = Click(panel, "M1PKPREJ3OBL");

            // 2*100 + 1.5*40 + 0.5*10 = 265 and 1*100 + 1.5*40 = 160; the third report is not marked.
            Assert.Equal("SiT: \nWartość sprzedaży zaznaczonych raportów " + 425.00m + " zł.", dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej4oblSumsTheDaysAtTheDiscountedDayPriceOfTheMarkedWagons()
        {
            EdenHost.Connect();
            const string wagon = "INSERT INTO zallelor_wagony (ilosc, cena_dzien, pr_rabatu, cena_dzien_rabat) VALUES (:i, :c, 10, :r)";
            // The value is quantity times discounted day price: 3*180 = 540 and 2.5*45.5 = 113.75,
            // together 653.75. The third wagon's 9*9 = 81 is left out because it is not marked.
            var first = Id(wagon, "i", 3, "c", 200, "r", 180);
            var second = Id(wagon, "i", 2.5, "c", 50, "r", 45.5);
            Id(wagon, "i", 9, "c", 10, "r", 9);
            var panel = M1Shipped.Open("edenpkprej4obl", "PKPREJ4");

            Mark(panel, first, second);
            var dialogs = Click(panel, "M1PKPREJ4OBL");

            // This panel's dialog has an empty caption before the colon, unlike PKPREJ3's. The
            // decimal is joined through its current-culture ToString, so the expected text uses
            // the decimal separator of the machine running the test.
            Assert.Equal(": \nWartość sprzedaży zaznaczonych raportów " + 653.75m + " zł.", dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr05cReopensAnApprovedReleaseButNotAnInvoicedOne()
        {
            EdenHost.Connect();
            // The first release has no invoice. The second is tied to an mg_sprzedaz row, and the
            // last assert expects that link to keep it at status 1.
            var release = Id("INSERT INTO ocynk.oc_wydanie (numer, status, icolor) VALUES (41, 1, NULL)");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (5)");
            var invoiced = Id("INSERT INTO ocynk.oc_wydanie (numer, status, icolor, id_mg_sprzedaz) VALUES (42, 1, NULL, :s)", "s", invoice);
            var panel = M1Shipped.Open("edenbocr05c", "OCR05");

            M1Shipped.Run(panel, release, "M1BOCR05C");
            var dialogs = M1Shipped.Run(panel, invoiced, "M1BOCR05C");

            // Reopening gives status 0 and icolor 8. If icolor stayed null, the || concatenation
            // would yield null and the comparison would fail.
            Assert.Equal("0 8", EdenHost.Scalar("SELECT status || ' ' || icolor FROM ocynk.oc_wydanie WHERE id = :w", "w", release));
            Assert.Contains("Jest już wystawiona faktura", dialogs);
            // coalesce keeps a null icolor from nulling the whole text, so an untouched row reads
            // just "1".
            Assert.Equal("1", EdenHost.Scalar("SELECT status || coalesce(' ' || icolor, '') FROM ocynk.oc_wydanie WHERE id = :w", "w", invoiced));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr02cReopensTheChosenApprovedReceipt()
        {
            EdenHost.Connect();
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (1, NULL)");
            // A second receipt with the same values shows that only the chosen row is reopened.
            var other = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (1, NULL)");
            var panel = M1Shipped.Open("edenbocr02c", "OCR02");

            M1Shipped.Run(panel, receipt, "M1BOCR02C");

            Assert.Equal("0 8", EdenHost.Scalar("SELECT status || ' ' || icolor FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt));
            Assert.Equal("1", EdenHost.Scalar("SELECT status || coalesce(' ' || icolor, '') FROM ocynk.oc_przyjecie WHERE id = :p", "p", other));
            panel.MyForm.Dispose();
        }

        /// <summary>Begins editing the row (routine 6 may refuse), sets the values, runs the column's routine 3 and returns the fields read (the edit cancelled).</summary>
        private static string Edit(MyControlPanel panel, object id, string column, object[] values, params string[] read)
        {
            // Dialogs are cleared here but not returned, so callers read EdenHost.Dialogs after
            // the call when they check a refusal.
            EdenHost.Dialogs.Clear();
            return EdenPanels.EditRow(panel, id, column, false, 3, values, read);
        }

        [Fact]
        public void Ocr02specLinesWeighTheQuantityLessTheDeductionAndKeepTheirRulesUntilTheReceiptIsApproved()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kg')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('OC-1', 'Balustrada', :j)", "j", unit);
            var open = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (0, 8)");
            var approved = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (1, NULL)");
            // Both lines hold 100. Only the one under the open receipt (status 0) is expected to
            // accept edits.
            var line = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, ilosc) VALUES (:p, 1, 100)", "p", open);
            var closed = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, ilosc) VALUES (:p, 1, 100)", "p", approved);
            var master = M1Shipped.Open("edenocr02spec", "OCR02");
            var lines = M1Shipped.Spec(master, open, "M1OCR02SPEC", "OCR02SPEC");

            // Choosing the item fills its name and unit. The read fields come back joined by a
            // space, and the unit shows as its id.
            Assert.Equal("Balustrada " + unit, Edit(lines, line, "id_mg_slin", new object[] { "id_mg_slin", item }, "nazwa", "id_mg_jmiar"));
            // 100 less the 7.5 deduction gives 92.500 in ilosc_kg, shown with three decimals.
            Assert.Equal("92.500", Edit(lines, line, "odliczyc", new object[] { "odliczyc", 7.5m }, "ilosc_kg"));
            // A quantity of 5 under a 7.5 deduction is refused with a dialog; the returned value
            // is not checked.
            Edit(lines, line, "ilosc", new object[] { "ilosc", 5m, "odliczyc", 7.5m }, "ilosc_kg");
            Assert.Contains("Ilość do odliczenia nie może być większą od ilości podstawowej", string.Join(" | ", EdenHost.Dialogs));
            // blaszka_do at 12 below blaszka_od at 20 is refused the same way.
            Edit(lines, line, "blaszka_do", new object[] { "blaszka_od", 20, "blaszka_do", 12 });
            Assert.Contains("'Blaszka do' nie może być wcześniejsza od 'Blaszka od'", string.Join(" | ", EdenHost.Dialogs));

            master.MyForm.Dispose();
            // A fresh form is opened for the approved receipt's lines, since the earlier one was
            // disposed above.
            master = M1Shipped.Open("edenocr02spec2", "OCR02");
            lines = M1Shipped.Spec(master, approved, "M1OCR02SPEC", "OCR02SPEC");
            // No values are set because the edit is refused as it begins; EditRow then reports
            // "not edited".
            Assert.Equal("not edited", Edit(lines, closed, "ilosc", new object[0]));
            Assert.Contains("Przyjęcie towaru zatwierdzone - nie można poprawiać pozycji", string.Join(" | ", EdenHost.Dialogs));
            master.MyForm.Dispose();
        }

        [Fact]
        public void Ocr03TraverseChoiceTellsWhenTheTraverseHangsUnreleased()
        {
            EdenHost.Connect();
            // Traverse 71 gets a hanging with no oc_odwieszanie row, so it still counts as hung.
            // Traverse 72's hanging is followed by one, so choosing 72 raises nothing.
            var busy = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (71)");
            var free = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (72)");
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start) VALUES (:t, '2026-03-02 07:15')", "t", busy);
            var released = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start) VALUES (:t, '2026-03-01 06:00')", "t", free);
            EdenHost.Execute("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, data_koniec) VALUES (:p, '2026-03-01 12:00')", "p", released);
            // The row being edited starts without a traverse.
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (NULL)");
            var panel = M1Shipped.Open("edenocr03t", "OCR03");

            Edit(panel, hanging, "id_sl_trawersa", new object[] { "id_sl_trawersa", busy });
            // The message names the busy traverse's number and its hanging's start, cut to
            // minutes.
            Assert.Equal("Ocynkownia: \nTrawersa 71 jest podwieszona od 2026-03-02 07:15 i nie została odwieszona.", string.Join(" | ", EdenHost.Dialogs));
            Edit(panel, hanging, "id_sl_trawersa", new object[] { "id_sl_trawersa", free });
            Assert.Empty(EdenHost.Dialogs);
            panel.MyForm.Dispose();
        }

        /// <summary>Types the text into the panel's tool-strip field (its script runs as the text changes).</summary>
        private static void Type(MyControlPanel panel, string field, string text)
        {
            // The field is found across all tool strips by the name panel name + "_" + field;
            // Single throws if none or several match. Setting Text fires the field's script, run
            // inside EdenPanels.WithAnswers like the other panel actions.
            var box = System.Linq.Enumerable.Single(System.Linq.Enumerable.SelectMany(panel.ToolStrips, t => System.Linq.Enumerable.OfType<System.Windows.Forms.ToolStripTextBox>(t.Items)),
                i => i.Name == panel.Name + "_" + field);
            EdenPanels.WithAnswers(() => { box.Text = text; return true; });
        }

        /// <summary>Types the text into the panel's tool-strip field and presses Enter there (its column's routine 3, as the field runs it); returns the dialogs.</summary>
        private static string Enter(MyControlPanel panel, string field, string text)
        {
            var box = System.Linq.Enumerable.Single(System.Linq.Enumerable.SelectMany(panel.ToolStrips, t => System.Linq.Enumerable.OfType<System.Windows.Forms.ToolStripTextBox>(t.Items)),
                i => i.Name == panel.Name + "_" + field);
            // Text is set before the dialogs are cleared. Anything raised by the text change
            // itself is dropped, and only the routine's dialogs are returned.
            box.Text = text;
            EdenHost.Dialogs.Clear();
            // Routine 3 of the field's column is run directly, in place of pressing Enter in the
            // box.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, field); return true; });
            return string.Join(" | ", EdenHost.Dialogs);
        }

        private static string Lines(MyControlPanel panel, string field = "nazwa_1")
        {
            // DoEvents lets pending UI work, such as a refresh started by typing, finish before
            // the rows are read.
            System.Windows.Forms.Application.DoEvents();
            var controller = panel.ControlPanelController;
            var rows = new System.Collections.Generic.List<string>();
            // Reads the field of every row the controller holds, in its order. Null cells become
            // empty strings through + "", and an empty list yields "".
            for (var i = 0; i < controller.Count; i++)
                rows.Add(controller.GetCellValue(i, field) + "");
            return string.Join(",", rows);
        }

        [Fact]
        public void Pro13FindsTheCuttingListsByProjectListNumberOrScannedCodeAndMarksThemDone()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('PC')");
            var project = Id("INSERT INTO produkcja.projekt (id_projekt_rejestr, rok_kal, nr_projekt, nr_projekt2) VALUES (:r, 2031, 14, 2)", "r", register);
            var order = Id("INSERT INTO mg_zam_obce (numer, rok_kal, id_projekt) VALUES (7, 2031, :p)", "p", project);
            var other = Id("INSERT INTO mg_zam_obce (numer, rok_kal) VALUES (8, 2031)");
            var first = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1) VALUES (:o, 1, 'Blacha 2 mm')", "o", order);
            Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1) VALUES (:o, 2, 'Kątownik 40')", "o", order);
            var third = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, nazwa_1) VALUES (:o, 1, 'Pręt 12')", "o", other);
            var panel = M1Shipped.Open("edenpro13", "PRO13");

            // The text is built from the project's rok_kal, rejestr, nr_projekt and nr_projekt2
            // (2031, PC, 14, 2). A match raises no dialog and lists only the lines of order 7.
            Assert.Equal("", Enter(panel, "projektw", "2031/PC/14.2"));
            Assert.Equal("Blacha 2 mm,Kątownik 40", Lines(panel));
            // Emptying the project field first keeps its filter from narrowing the next search.
            Enter(panel, "projektw", "");
            // 8/2031 is numer/rok_kal of the second order, which has no project.
            Enter(panel, "nrlisty", "8/2031");
            Assert.Equal("Pręt 12", Lines(panel));
            // The barcode field takes a line's own id, here the first line.
            Enter(panel, "kodkreskowy", first.ToString());
            Assert.Equal("Blacha 2 mm", Lines(panel));

            M1Shipped.Run(panel, first, "M1BPRO13Z");
            // Only the run line gets realizacja true. The other order's line stays null, shown as
            // "-" through coalesce.
            Assert.Equal("true -", EdenHost.Scalar("SELECT string_agg(coalesce(realizacja::text, '-'), ' ' ORDER BY id) FROM mg_zam_obce_poz WHERE id IN (:a, :b)", "a", first, "b", third));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro14pmBarcodeSetsTheDrawsItemFromTheM1ItemList()
        {
            EdenHost.Connect();
            var m1 = Id("INSERT INTO mg_aslin (aslin) VALUES ('M1')");
            var other = Id("INSERT INTO mg_aslin (aslin) VALUES ('M9')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('PR-14', 'Pręt fi 14', :a)", "a", m1);
            var foreign = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin) VALUES ('PR-14X', 'Pręt obcy', :a)", "a", other);
            // One code is on both the M1 item and the foreign item; the second code is only on the
            // foreign item.
            EdenHost.Execute("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:i, '5901234123457'), (:f, '5901234123457'), (:f, '5900000000001')", "i", item, "f", foreign);
            var draw = Id("INSERT INTO produkcja.pobor_materialu (ilosc) VALUES (1)");
            var panel = M1Shipped.Open("edenpro14pm", "PRO14PM");

            // The shared code resolves to the M1 item alone. The foreign-only code leaves
            // id_mg_slin empty.
            Assert.Equal(item.ToString(), Edit(panel, draw, "kod_kreskowy", new object[] { "kod_kreskowy", "5901234123457" }, "id_mg_slin"));
            Assert.Equal("", Edit(panel, draw, "kod_kreskowy", new object[] { "kod_kreskowy", "5900000000001" }, "id_mg_slin"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ocr09FindsTheReceiptsByClientNumberLineAndTagAsTheFieldsAreTyped()
        {
            EdenHost.Connect();
            var firm = Id("INSERT INTO kontr (skrot, nazwa1) VALUES ('STALMET', 'Stalmet Konstrukcje')");
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", firm);
            var first = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, id_kontr_perso) VALUES (2031, 501, :c)", "c", client);
            var second = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, id_kontr_perso) VALUES (2031, 502, :c)", "c", client);
            // Receipt 503 has no client, so only its number can find it.
            Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer) VALUES (2031, 503)");
            EdenHost.Execute("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, blaszka_od, blaszka_do) VALUES (:f, 1, 100, 120), (:s, 2, 300, 310)", "f", first, "s", second);
            var panel = M1Shipped.Open("edenocr09", "OCR09");

            // The lower-case text matches the short name STALMET, so the filter ignores case.
            Type(panel, "klient", "stalmet");
            Assert.Equal("501,502", Lines(panel, "numer"));
            // 305 falls within 300..310 on receipt 502's line, and the client filter still applies
            // on top of it.
            Type(panel, "blaszk", "305");
            Assert.Equal("502", Lines(panel, "numer"));
            // The earlier fields are emptied so the next field filters alone.
            Type(panel, "klient", "");
            Type(panel, "blaszk", "");
            Type(panel, "pp", "1");
            Assert.Equal("501", Lines(panel, "numer"));
            Type(panel, "pp", "");
            Type(panel, "pz", "503");
            Assert.Equal("503", Lines(panel, "numer"));
            Type(panel, "pz", "");
            // With every field empty the list holds no rows, so receipts appear only once
            // something is typed.
            Assert.Equal("", Lines(panel, "numer"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ocp08ListsThePlantsClientsAndFindsThemByShortNameNameOrNumberAsTyped()
        {
            EdenHost.Connect();
            // Each entry is spliced in as the VALUES of nr_kontr, skrot and nazwa1. BEZPZ gets no
            // receipt, which keeps K-9103 out of the list even though k-910 matches its number.
            var clients = new[] { "'K-9101', 'ZINKOR', 'Zinkor Sp. z o.o.'", "'K-9102', 'OCYNKEX', 'Ocynkex Bis'", "'K-9103', 'BEZPZ', 'Bez przyjęć'" };
            foreach (var client in clients)
            {
                var firm = Id("INSERT INTO kontr (nr_kontr, skrot, nazwa1) VALUES (" + client + ")");
                var person = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", firm);
                if (!client.Contains("BEZPZ"))
                    Id("INSERT INTO ocynk.oc_przyjecie (numer, id_kontr_perso) VALUES (1, :p)", "p", person);
            }
            var panel = M1Shipped.Open("edenocp08", "OCP08");

            // The typed text is matched, ignoring case, against nr_kontr, the name ("bis" in
            // Ocynkex Bis) and the short name.
            Type(panel, "klient", "k-910");
            Assert.Equal("K-9101,K-9102", Lines(panel, "nr_kontr"));
            Type(panel, "klient", "bis");
            Assert.Equal("K-9102", Lines(panel, "nr_kontr"));
            Type(panel, "klient", "zinkor");
            Assert.Equal("K-9101", Lines(panel, "nr_kontr"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ocp08FindsAClientWhoseNameHasAParenthesisAsTyped()
        {
            EdenHost.Connect();
            foreach (var client in new[] { "'K-9111', 'CYNK', 'Cynk (Torun)'", "'K-9112', 'CYNKPL', 'Cynk Torun'" })
            {
                var person = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (nr_kontr, skrot, nazwa1) VALUES (" + client + ")"));
                Id("INSERT INTO ocynk.oc_przyjecie (numer, id_kontr_perso) VALUES (1, :p)", "p", person);
            }
            var panel = M1Shipped.Open("edenocp08", "OCP08");

            EdenHost.Dialogs.Clear();
            // The parenthesis is typed as plain text. It must find Cynk (Torun) without any
            // dialog, while Cynk Torun, which lacks it, is left out.
            Type(panel, "klient", "(torun");

            Assert.Equal("K-9111", Lines(panel, "nr_kontr"));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }
    }
}
