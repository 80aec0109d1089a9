/*
 * Drives more galvanizing, work-log, production and order jobs on opened panels, then checks their
 * dialogs and the rows they leave. Each test connects, inserts its rows through Id and opens a
 * panel. It then either runs a button with M1Shipped.Run, passing the answers its questions get,
 * or begins an edit on the controller, sets cells, runs a column routine through RunAlgorCv and
 * cancels the edit so nothing is saved. Assertions read EdenHost.Dialogs or columns joined through
 * EdenHost.Scalar; concat turns nulls into empty text, and string_agg with ORDER BY id fixes the
 * row order. Every test disposes its form, and one also deletes the rows it made.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's galvanizing, work-log, production and order jobs not tested before, run on a panel of an opened form.</summary>
    [Collection("Eden")]
    public class M1GalvanizingWorkLogsTests
    {
        /// <summary>
        /// As in the other suite, the RETURNING id suffix makes each insert return its new key.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bocr04stopRefusesWhileGoodsRemainToUnloadAndClosesTheStartedUnloadingWhenAnsweredYes()
        {
            EdenHost.Connect();
            var hanger = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (14)");
            var full = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", hanger);
            var empty = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", hanger);
            // Both hangings use traverse 14, but only full gets a spec line, so its unloading
            // still has goods waiting.
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, ilosc, ilosc_kg) VALUES (:f, 2, 40)", "f", full);
            var waiting = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, data_start, status, icolor) VALUES (:f, now(), 1, 8)", "f", full);
            var done = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, data_start, status, icolor) VALUES (:e, now(), 1, 8)", "e", empty);
            var panel = M1Shipped.Open("edenocr04", "OCR04", "Wav#2026M1");

            // The refusal is answered with OK, and the asserts check that it never reaches the
            // confirmation question.
            var refused = M1Shipped.Run(panel, waiting, "M1BOCR04STOP", "OK");
            // The hanging without spec lines gets the question; answered Yes, the job closes that
            // unloading.
            var closed = M1Shipped.Run(panel, done, "M1BOCR04STOP", "Yes");

            Assert.True(refused.Contains("Nie wszystki pozycje zostały odwieszone") && !refused.Contains("Czy zaznaczyć"), refused);
            Assert.True(closed.Contains("Czy zaznaczyć koniec odwieszania dla trawersy 14"), closed);
            // concat turns the null icolor into nothing and the boolean into t or f. The refused
            // row keeps "1 8" with no end time, while the closed one has status 2, no icolor and
            // data_koniec set.
            Assert.Equal("1 8 f | 2  t", EdenHost.Scalar("SELECT string_agg(concat(status, ' ', icolor, ' ', data_koniec IS NOT NULL), ' | ' ORDER BY id) FROM ocynk.oc_odwieszanie WHERE id IN (:w, :d)",
                "w", waiting, "d", done));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr03kMarksAHangerReadyOnlyAfterItsHangingEndedAndAsksOnWhenNothingIsHungUnderIt()
        {
            EdenHost.Connect();
            var hanger = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (21)");
            var open = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start, status, icolor) VALUES (:t, now(), 1, 8)", "t", hanger);
            // open has not ended. bare and hung have ended (status 2, icolor 5), but only hung
            // gets a spec line.
            var bare = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start, data_koniec, status, icolor) VALUES (:t, now(), now(), 2, 5)", "t", hanger);
            var hung = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start, data_koniec, status, icolor) VALUES (:t, now(), now(), 2, 5)", "t", hanger);
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie) VALUES (:h)", "h", hung);
            var panel = M1Shipped.Open("edenocr03k", "OCR03", "Wav#2026M1");

            // Each run gets the answer its dialog needs: OK to the not-ended refusal, No to the
            // question raised with the empty-hanging notice, and Yes to the confirmation.
            var notEnded = M1Shipped.Run(panel, open, "M1BOCR03K", "OK");
            var declined = M1Shipped.Run(panel, bare, "M1BOCR03K", "No");
            var ready = M1Shipped.Run(panel, hung, "M1BOCR03K", "Yes");

            Assert.True(notEnded.Contains("nie było zaznaczenia 'Koniec podwieszania'"), notEnded);
            Assert.True(declined.Contains("Brak wprowadzonych podwieszonych towarów") && !declined.Contains("jako gotowa ?"), declined);
            Assert.True(ready.Contains("Czy zaznaczyć trawerse 21 jako gotowa ?") && !ready.Contains("Brak wprowadzonych"), ready);
            // Only hung changes, to status 3 and icolor 12; the refused and declined rows keep
            // their values.
            Assert.Equal("1 8 | 2 5 | 3 12", EdenHost.Scalar("SELECT string_agg(status || ' ' || icolor, ' | ' ORDER BY id) FROM ocynk.oc_podwieszanie WHERE id IN (:o, :b, :h)",
                "o", open, "b", bare, "h", hung));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkpfakturadel1DeletesTheTasksInvoiceWithItsWarehouseDocumentsAndKeepsItsNumberOnTheTask()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (317)");
            var kept = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (318)");
            // Two warehouse documents belong to the task's invoice and one to the other invoice,
            // which must survive.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:i), (:i), (:k)", "i", invoice, "k", kept);
            var task = Id("INSERT INTO zallelor_karty_zadania (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var panel = M1Shipped.Open("edenpkpzad", "PKPREJ2ZAD", "Wav#2026M1");

            var dialogs = M1Shipped.Run(panel, task, "M1PKPFAKTURADEL1", "Yes");

            // Exactly one dialog is expected, the confirmation answered Yes.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Czy usunąć fakturę sprzedaży?"), dialogs);
            // concat gives an empty first part because id_mg_sprzedaz is cleared. The task now
            // holds nr_faktury 317, which the insert never set.
            Assert.Equal(" 317", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', nr_faktury) FROM zallelor_karty_zadania WHERE id = :t", "t", task));
            // Counts read 0 0 for the deleted invoice and its documents, and 1 1 for the kept
            // invoice and its document.
            Assert.Equal("0 0 1 1", EdenHost.Scalar("SELECT concat_ws(' ', (SELECT count(*) FROM mg_sprzedaz WHERE id = :i), (SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :i), " +
                "(SELECT count(*) FROM mg_sprzedaz WHERE id = :k), (SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :k))", "i", invoice, "k", kept));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkpfakturadel1KeepsTheInvoiceWholeWhenItCannotBeDeleted()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (319)");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:i); INSERT INTO email_sent (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var task = Id("INSERT INTO zallelor_karty_zadania (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var panel = M1Shipped.Open("edenpkpzaddel", "PKPREJ2ZAD", "Wav#2026M1");

            // The invoice was mailed (email_sent refers to it), so its row's delete fails.
            var dialogs = M1Shipped.Run(panel, task, "M1PKPFAKTURADEL1", "Yes", "OK");

            panel.MyForm.Dispose();
            // The task still points at the invoice, and its one warehouse document remains, so the
            // failed invoice delete leaves the documents in place too.
            Assert.Equal(invoice + " 1", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', (SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :i)) FROM zallelor_karty_zadania WHERE id = :t",
                "i", invoice, "t", task));
            // Rows are removed with the referencing ones first, so each delete finds nothing still
            // pointing at its row.
            EdenHost.Execute("DELETE FROM zallelor_karty_zadania WHERE id = :t; DELETE FROM email_sent WHERE id_mg_sprzedaz = :i; DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :i; " +
                "DELETE FROM mg_sprzedaz WHERE id = :i", "t", task, "i", invoice);
        }

        [Fact]
        public void Bpro18lpRaisesTheCuttingListsPriorityMarkingUnknownMaterialNokAndLowersItAgain()
        {
            EdenHost.Connect();
            var bare = Id("INSERT INTO produkcja.urzadzenia_listy (priorytet, material) VALUES (NULL, NULL)");
            var known = Id("INSERT INTO produkcja.urzadzenia_listy (priorytet, material) VALUES (4, 'OK')");
            var panel = M1Shipped.Open("edenpro18l", "PRO18L", "Wav#2026M1");

            // bare rises from null to 1 and gets NOK. known goes 4 to 5 with one raise, then back
            // down to 3 with two lowerings.
            var dialogs = M1Shipped.Run(panel, bare, "M1BPRO18LP") + M1Shipped.Run(panel, known, "M1BPRO18LP") + M1Shipped.Run(panel, known, "M1BPRO18LP1") + M1Shipped.Run(panel, known, "M1BPRO18LP1");

            // None of the four runs raises a dialog.
            Assert.True(dialogs.Length == 0, dialogs);
            Assert.Equal("1 NOK | 3 OK", EdenHost.Scalar("SELECT string_agg(priorytet || ' ' || material, ' | ' ORDER BY id) FROM produkcja.urzadzenia_listy WHERE id IN (:b, :k)",
                "b", bare, "k", known));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02DRealizacjiRefusesADateOfAnEarlierYearAndOnlyWarnsOfALaterOne()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO mg_zam_obce (d_realizacji) VALUES ('2026-04-01')");
            var panel = M1Shipped.Open("edenor02", "OR02", "Wav#2026M1");
            // The view's rokKal and mcKal set the year that the dates are checked against.
            panel.MyForm.SaveView(":rokKal", (short)2026);
            panel.MyForm.SaveView(":mcKal", (short)4);
            EdenPanels.SelectRow(panel, "id", order);
            var controller = panel.ControlPanelController;
            Func<DateTime, string> enter = date =>
            {
                EdenHost.Dialogs.Clear();
                // Algor.Result after routine 2 tells whether the date was accepted. The edit is
                // then cancelled, so the order keeps its stored date.
                var accepted = EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("d_realizacji", date);
                    controller.RunAlgorCv(2, "d_realizacji");
                    var result = controller.Algor.Result;
                    controller.CancelEdit();
                    return result;
                }, "OK");
                return accepted + ": " + string.Join(" | ", EdenHost.Dialogs);
            };

            // A date in the year before the view's is refused. One in the following year passes
            // with a warning. One inside the view's year passes silently.
            var archived = enter(new DateTime(2025, 12, 30));
            var later = enter(new DateTime(2027, 1, 5));
            var current = enter(new DateTime(2026, 7, 1));

            Assert.True(archived.StartsWith("False: ") && archived.Contains("Data realizacji archiwalna"), archived);
            Assert.True(later.StartsWith("True: ") && later.Contains("niezgodna z rokiem obliczeniowym"), later);
            Assert.Equal("True: ", current);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej4PrRabatuTakesTheDiscountOffTheDailyPriceAndKeepsItWithoutADiscountOrQuantity()
        {
            EdenHost.Connect();
            // The stored cena_dzien_rabat of 1 shows whether the routine wrote the price: a row it
            // leaves alone still reads 1.00.
            var hire = Id("INSERT INTO zallelor_wagony (ilosc, cena_dzien, pr_rabatu, cena_dzien_rabat) VALUES (3, 200, 0, 1)");
            var none = Id("INSERT INTO zallelor_wagony (ilosc, cena_dzien, pr_rabatu, cena_dzien_rabat) VALUES (NULL, 200, 0, 1)");
            var panel = M1Shipped.Open("edenpkprej4", "PKPREJ4", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            Func<long, object, object> enter = (row, discount) =>
            {
                EdenPanels.SelectRow(panel, "id", row);
                return EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("pr_rabatu", discount);
                    controller.RunAlgorCv(3, "pr_rabatu");
                    var price = controller.GetCellValue("cena_dzien_rabat");
                    controller.CancelEdit();
                    // The invariant culture keeps the formatted price the same on any machine.
                    return Convert.ToDecimal(price).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                });
            };
            EdenHost.Dialogs.Clear();

            // 200 less 15% is 170.00. No discount, either 0 or null, gives back the day price of
            // 200.00. Without a quantity, the row keeps its stored 1.00 even with 15%.
            var prices = enter(hire, 15m) + " " + enter(hire, 0m) + " " + enter(hire, DBNull.Value) + " " + enter(none, 15m);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("170.00 200.00 200.00 1.00", prices);
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bocr05fkDeletesTheReleaseNotesInvoiceButNotOneWithAReceiptAndPassesOverANoteWithoutInvoice()
        {
            EdenHost.Connect();
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (41)");
            var receipted = Id("INSERT INTO mg_sprzedaz (nr_faktury, nr_paragonu) VALUES (42, 7)");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:i), (:r)", "i", invoice, "r", receipted);
            var note = Id("INSERT INTO ocynk.oc_wydanie (id_mg_sprzedaz, status) VALUES (:i, 2)", "i", invoice);
            // bare has no invoice, so the job passes over it without any dialog.
            var bare = Id("INSERT INTO ocynk.oc_wydanie (id_mg_sprzedaz, status) VALUES (NULL, 1)");
            var kept = Id("INSERT INTO ocynk.oc_wydanie (id_mg_sprzedaz, status) VALUES (:r, 2)", "r", receipted);
            var panel = M1Shipped.Open("edenocr05", "OCR05", "Wav#2026M1");

            var deleted = M1Shipped.Run(panel, note, "M1BOCR05FK", "Yes");
            var none = M1Shipped.Run(panel, bare, "M1BOCR05FK");
            // Yes answers the deletion question and OK the refusal that follows for the invoice
            // with a printed receipt.
            var refused = M1Shipped.Run(panel, kept, "M1BOCR05FK", "Yes", "OK");

            Assert.True(deleted.Contains("Czy usunąć fakturę wystawioną do WZ ?"), deleted);
            Assert.True(none.Length == 0, none);
            Assert.True(refused.Contains("Do faktury wydrukowano paragon. Nie można usuwać"), refused);
            // note loses its invoice and falls back to status 1, bare is unchanged, and kept keeps
            // its invoice and status 2.
            Assert.Equal(" 1 |  1 | " + receipted + " 2", EdenHost.Scalar("SELECT string_agg(concat(id_mg_sprzedaz, ' ', status), ' | ' ORDER BY id) FROM ocynk.oc_wydanie WHERE id IN (:n, :b, :k)",
                "n", note, "b", bare, "k", kept));
            // The deleted invoice and its document count 0 0; the receipted invoice and its
            // document remain, 1 1.
            Assert.Equal("0 0 1 1", EdenHost.Scalar("SELECT concat_ws(' ', (SELECT count(*) FROM mg_sprzedaz WHERE id = :i), (SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :i), " +
                "(SELECT count(*) FROM mg_sprzedaz WHERE id = :r), (SELECT count(*) FROM mg_velsavik WHERE id_mg_sprzedaz = :r))", "i", invoice, "r", receipted));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bocr05fpSetsTheChosenPaymentMethodAndDueDateOnTheReleaseNotesInvoice()
        {
            EdenHost.Connect();
            var cash = Id("INSERT INTO mg_spzap (spzap, opis) VALUES ('G', 'gotówka')");
            var transfer = Id("INSERT INTO mg_spzap (spzap, opis) VALUES ('P', 'przelew')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_spzap, term_p) VALUES (51, :c, '2026-12-01')", "c", cash);
            var other = Id("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_spzap, term_p) VALUES (52, :c, '2026-12-01')", "c", cash);
            var note = Id("INSERT INTO ocynk.oc_wydanie (id_mg_sprzedaz, status) VALUES (:i, 2)", "i", invoice);
            var panel = M1Shipped.Open("edenocr05p", "OCR05", "Wav#2026M1");
            // The view's rokKal, mcKal and ksiegi are set before the job runs.
            panel.MyForm.SaveView(":rokKal", (short)2026);
            panel.MyForm.SaveView(":mcKal", (short)12);
            panel.MyForm.SaveView(":ksiegi", (short)1);

            // Yes answers the question. The second answer carries the transfer row's id and the
            // new due date joined by |@|.
            var dialogs = M1Shipped.Run(panel, note, "M1BOCR05FP", "Yes", transfer + "|@|2027-01-15");

            Assert.True(dialogs.Contains("Czy zmienić sposób płatności faktury ?") && !dialogs.Contains("Nie można"), dialogs);
            // Only the note's invoice moves to P with the new due date; the other invoice on the
            // same method keeps G.
            Assert.Equal("P 2027-01-15 | G 2026-12-01", EdenHost.Scalar("SELECT string_agg(z.spzap || ' ' || s.term_p, ' | ' ORDER BY s.id) FROM mg_sprzedaz s JOIN mg_spzap z ON z.id = s.id_mg_spzap WHERE s.id IN (:i, :o)",
                "i", invoice, "o", other));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bocr05zApprovesOnlyAnOpenReleaseNote()
        {
            EdenHost.Connect();
            var open = Id("INSERT INTO ocynk.oc_wydanie (status, icolor) VALUES (0, 3)");
            var invoiced = Id("INSERT INTO ocynk.oc_wydanie (status, icolor) VALUES (2, 3)");
            var panel = M1Shipped.Open("edenocr05z", "OCR05", "Wav#2026M1");

            // The open note (status 0) becomes status 1 with icolor cleared. The note at status 2
            // is left as it was, and neither run raises a dialog.
            var dialogs = M1Shipped.Run(panel, open, "M1BOCR05Z") + M1Shipped.Run(panel, invoiced, "M1BOCR05Z");

            Assert.True(dialogs.Length == 0, dialogs);
            Assert.Equal("1  | 2 3", EdenHost.Scalar("SELECT string_agg(concat(status, ' ', icolor), ' | ' ORDER BY id) FROM ocynk.oc_wydanie WHERE id IN (:o, :i)", "o", open, "i", invoiced));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bocr02zApprovesTheChosenGoodsReceipt()
        {
            EdenHost.Connect();
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (0, 3)");
            // other has the same values as receipt, so "0 3" shows it was untouched while receipt
            // became status 1 with no icolor.
            var other = Id("INSERT INTO ocynk.oc_przyjecie (status, icolor) VALUES (0, 3)");
            var panel = M1Shipped.Open("edenocr02z", "OCR02", "Wav#2026M1");

            var dialogs = M1Shipped.Run(panel, receipt, "M1BOCR02Z");

            Assert.True(dialogs.Length == 0, dialogs);
            Assert.Equal("1  | 0 3", EdenHost.Scalar("SELECT string_agg(concat(status, ' ', icolor), ' | ' ORDER BY id) FROM ocynk.oc_przyjecie WHERE id IN (:r, :o)", "r", receipt, "o", other));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void BfakvatzmianaSetsTheChosenVatRateOnEveryLineOfTheInvoicesWarehouseDocuments()
        {
            EdenHost.Connect();
            var old = Id("INSERT INTO sl_vat (st_vat, opis, sl_vat) VALUES ('8', 'VAT 8%', 'B')");
            EdenHost.Execute("INSERT INTO sl_vat (st_vat, opis, sl_vat) VALUES ('23', 'VAT 23%', 'A')");
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (61)");
            var other = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (62)");
            var first = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var second = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:i)", "i", invoice);
            var foreign = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:o)", "o", other);
            // Each of the four lines starts at rate 8: two under the first document, one under the
            // second, and one under the other invoice's document.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_sl_vat) VALUES (:a, :v), (:a, :v), (:b, :v), (:c, :v)",
                "a", first, "b", second, "c", foreign, "v", old);
            var panel = M1Shipped.Open("edenpro00sfak", "SR01", "Wav#2026M1");

            // The rate is chosen by its opis.
            var dialogs = M1Shipped.Run(panel, invoice, "M1BFAKVATZMIANA", "VAT 23%");

            Assert.True(dialogs.Contains("Wybierz stawkę VAT do zmiany"), dialogs);
            // The three lines under the invoice's documents change to 23; the other invoice's line
            // keeps 8.
            Assert.Equal("23 23 23 8", EdenHost.Scalar("SELECT string_agg(v.st_vat, ' ' ORDER BY p.id) FROM mg_velsavik_pozycje p JOIN sl_vat v ON v.id = p.id_sl_vat " +
                "WHERE p.id_mg_velsavik IN (:a, :b, :c)", "a", first, "b", second, "c", foreign));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bocr01pismafakkDeletesTheProformaOnlyAfterItsAdvanceInvoice()
        {
            EdenHost.Connect();
            var proforma = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (71)");
            var advance = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (72)");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:p), (:a)", "p", proforma, "a", advance);
            // The letter holds both invoices, the proforma in id_mg_sprzedaz and the advance one
            // in id_mg_sprzedaz2.
            var letter = Id("INSERT INTO ocynk.oc_oferta_pisma (id_mg_sprzedaz, id_mg_sprzedaz2) VALUES (:p, :a)", "p", proforma, "a", advance);
            var panel = M1Shipped.Open("edenocr01pis", "OCR01PISMA", "Wav#2026M1");

            // Deleting the proforma is refused while the advance invoice exists.
            var refused = M1Shipped.Run(panel, letter, "M1BOCR01PISMAFAKK", "OK");
            // The ...1 button deletes the advance invoice and clears id_mg_sprzedaz2, leaving the
            // proforma in place.
            var advanceGone = M1Shipped.Run(panel, letter, "M1BOCR01PISMAFAKK1", "Yes");
            Assert.True(refused.Contains("jest już wystawiona faktura zaliczkowa. Nie można usuwać") && !refused.Contains("Czy usunąć"), refused);
            Assert.True(advanceGone.Contains("Czy usunąć fakturę zaliczkową"), advanceGone);
            Assert.Equal(proforma + " ", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', id_mg_sprzedaz2) FROM ocynk.oc_oferta_pisma WHERE id = :l", "l", letter));

            // With the advance invoice gone, the proforma can be deleted too.
            var proformaGone = M1Shipped.Run(panel, letter, "M1BOCR01PISMAFAKK", "Yes");

            Assert.True(proformaGone.Contains("Czy usunąć fakturę proformę"), proformaGone);
            Assert.Equal(" ", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', id_mg_sprzedaz2) FROM ocynk.oc_oferta_pisma WHERE id = :l", "l", letter));
            // The full join counts any surviving invoice or warehouse document of either, so 0
            // means all four rows are gone.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz s FULL JOIN mg_velsavik v ON v.id_mg_sprzedaz = s.id WHERE s.id IN (:p, :a) OR v.id_mg_sprzedaz IN (:p, :a)",
                "p", proforma, "a", advance));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bocr01pismafakkRefusingAProformaWithAReceiptStillLetsTheAdvanceInvoiceGo()
        {
            EdenHost.Connect();
            // The proforma has nr_paragonu set, which blocks its deletion.
            var proforma = Id("INSERT INTO mg_sprzedaz (nr_faktury, nr_paragonu) VALUES (73, 5)");
            var advance = Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (74)");
            var letter = Id("INSERT INTO ocynk.oc_oferta_pisma (id_mg_sprzedaz) VALUES (:p)", "p", proforma);
            var other = Id("INSERT INTO ocynk.oc_oferta_pisma (id_mg_sprzedaz2) VALUES (:a)", "a", advance);
            var panel = M1Shipped.Open("edenocr01pis", "OCR01PISMA", "Wav#2026M1");

            var refused = M1Shipped.Run(panel, letter, "M1BOCR01PISMAFAKK", "Yes", "OK");
            // The advance invoice on another letter is still deleted, so the refusal affects only
            // that proforma.
            var advanceGone = M1Shipped.Run(panel, other, "M1BOCR01PISMAFAKK1", "Yes");

            Assert.True(refused.Contains("Do faktury wydrukowano paragon. Nie można usuwać"), refused);
            Assert.Equal(proforma + " ", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', id_mg_sprzedaz2) FROM ocynk.oc_oferta_pisma WHERE id = :l", "l", letter));
            Assert.Equal(" ", EdenHost.Scalar("SELECT concat(id_mg_sprzedaz, ' ', id_mg_sprzedaz2) FROM ocynk.oc_oferta_pisma WHERE id = :l", "l", other));
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz WHERE id = :a", "a", advance));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Or01specPrRabatuRoundsEachDiscountedPriceOnItsOwnAndCopiesThePricesWithoutADiscount()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            var line = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, cena1, cena1w, pr_rabatu) VALUES (:o, 1, 10.05, 123, 0)", "o", order);
            var panel = M1Shipped.OrderLines("edenor01rab", order, "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            // cena2 and cena2w are read after routine 3 with the format 0.00##, which shows up to
            // four decimals so an unrounded price would be visible.
            Func<decimal, string> enter = discount => EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("pr_rabatu", discount);
                controller.RunAlgorCv(3, "pr_rabatu");
                var prices = Convert.ToDecimal(controller.GetCellValue("cena2")).ToString("0.00##", System.Globalization.CultureInfo.InvariantCulture) + " " +
                    Convert.ToDecimal(controller.GetCellValue("cena2w")).ToString("0.00##", System.Globalization.CultureInfo.InvariantCulture);
                controller.CancelEdit();
                return prices;
            });
            EdenHost.Dialogs.Clear();

            // A 0 discount copies cena1 and cena1w unchanged into cena2 and cena2w.
            var prices = enter(10m) + " | " + enter(0m);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // 10.05 less 10% is 9.045, rounded half up to 9.05 on its own; 123.00 less 10% is 110.70.
            Assert.Equal("9.05 110.70 | 10.05 123.00", prices);
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Bprp14pRefusesToSplitAnOrderOrARowOfNegativeIdButLetsAnOfferThrough()
        {
            EdenHost.Connect();
            // Ids are given explicitly so one can be negative. 9101 has no id_kr_zlec, 9102 has
            // one, and -9103 is negative.
            EdenHost.Execute("INSERT INTO kraty.plan_prod_v2 (id, id_kr_zlec) VALUES (9101, NULL), (9102, 55), (-9103, NULL)");
            var panel = M1Shipped.Open("edenprp14", "PRP14", "Wav#2026M1");
            // Returns Algor.Result plus " refused" when the refusal message appeared among the
            // dialogs; OK answers that message.
            Func<long, string> split = row =>
            {
                EdenPanels.SelectRow(panel, "id", row);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1BPRP14P", "OK");
                var passed = panel.ControlPanelController.Algor.Result;
                return passed + (EdenHost.Dialogs.Any(d => d.Contains("Podział możliwy tylko dla ofert.")) ? " refused" : "");
            };

            // The row with an id_kr_zlec and the row with a negative id are refused; the row
            // without either passes.
            Assert.Equal("False refused | False refused | True", split(9102) + " | " + split(-9103) + " | " + split(9101));
            panel.MyForm.Dispose();
        }
        [Fact]
        public void Pkprej2StanLicznikaPrzedStartsFromTheVehiclesNewestCardAndTotalsTheDistance()
        {
            EdenHost.Connect();
            var vehicle = Id("INSERT INTO zallelor_slurz DEFAULT VALUES");
            // The card with the later data reads 12500 after, though the earlier card has the
            // higher 12900. The start reading follows the card order, not the larger reading.
            EdenHost.Execute("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, data, stan_licznika_po) VALUES (:v, '2026-11-02', 12500), (:v, '2026-10-30', 12900)", "v", vehicle);
            // A card entered late, without its start reading (a new row cannot be added under Mono: GridStore.IndexOf).
            var card = Id("INSERT INTO zallelor_karty_drogowe (id_zallelor_slurz, data) VALUES (:v, '2026-10-29')", "v", vehicle);
            var panel = M1Shipped.Open("edenpkprej2", "PKPREJ2", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", card);
            EdenHost.Dialogs.Clear();

            // The start reading's routine 1 runs as the edit begins, 3 after the end reading is entered.
            var readings = EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "stan_licznika_przed");
                controller.SetCellValue("stan_licznika_po", 12830m);
                controller.RunAlgorCv(3, "stan_licznika_przed");
                controller.SetCellValue("przebieg_ogolem", 0m);
                // The end reading's own routine 3 totals the distance again from both readings.
                controller.RunAlgorCv(3, "stan_licznika_po");
                var values = Convert.ToDecimal(controller.GetCellValue("stan_licznika_przed")).ToString("0") + " " + Convert.ToDecimal(controller.GetCellValue("przebieg_ogolem")).ToString("0");
                controller.CancelEdit();
                return values;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // 12500 is taken as the start reading. 12830 - 12500 = 330 is computed again even
            // after przebieg_ogolem was zeroed.
            Assert.Equal("12500 330", readings);
            panel.MyForm.Dispose();
        }
        [Fact]
        public void PkptachoGodzCountsTheHoursOfADayAndOfANightPastMidnight()
        {
            EdenHost.Connect();
            // The stored times are overwritten in each edit, and the edit is cancelled.
            var entry = Id("INSERT INTO zallelor_tacho (godz_od, godz_do) VALUES ('07:00', '07:00')");
            var panel = M1Shipped.Open("edenpkptacho", "PKPTACHO", "Wav#2026M1");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", entry);
            Func<TimeSpan, TimeSpan, object> enter = (from, to) => EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.SetCellValue("godz_od", from);
                controller.SetCellValue("godz_do", to);
                controller.RunAlgorCv(3, "godz_do");
                var hours = controller.GetCellValue("godz_ilosc");
                controller.CancelEdit();
                return hours;
            });
            EdenHost.Dialogs.Clear();

            // 07:00 to 15:30 gives 08:30. 22:00 to 06:00 crosses midnight and gives 08:00, not a
            // negative span.
            var hours = enter(new TimeSpan(7, 0, 0), new TimeSpan(15, 30, 0)) + " " + enter(new TimeSpan(22, 0, 0), new TimeSpan(6, 0, 0));

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The cells are joined by their ToString, giving the hh:mm:ss text compared here.
            Assert.Equal("08:30:00 08:00:00", hours);
            panel.MyForm.Dispose();
        }
    }
}
