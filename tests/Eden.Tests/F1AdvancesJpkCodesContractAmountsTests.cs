/*
 * Exercises MMF1's purchase panels as a user would. Each test inserts rows with Id, opens a panel
 * through F1AlgorTests.OpenPanel, selects a row and adds, edits, saves, deletes or clicks an item.
 * It then checks the recorded dialogs, the panel's IsEdit and the database. Detail panels are
 * found on the selected tab after an item click; Tab selects the invoice panel's own tabs, and
 * Notes does the same for ZAR01NOTA and returns with Dialogs cleared. Calls that may show boxes
 * run inside EdenPanels.WithAnswers, which is given the answers in the order the boxes appear.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 on MMF1's purchase menu: the advances ZR03 and their settlements ZR03S, the purchase invoice's JPK codes ZR01JPK, the contract amounts PRO05, the correction notes ZR07 and an invoice's notes ZAR01NOTA, an invoice's links to warehouse receipts ZR01PZFZ and its ledger entries, its contractor's settlements, the posting variants SA07 (AvZakup, CvZakup, ZaFunkcje).</summary>
    [Collection("Eden")]
    public class F1AdvancesJpkCodesContractAmountsTests
    {
        /// <summary>
        /// Appends RETURNING id to the insert and converts the scalar to long; nameValuePairs
        /// alternate parameter names and values, as in ("f", invoice).
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// The input box's field separator. Joining 'SA7R' and 'SA7S' with it answers a two-field
        /// prompt in one string, and an empty left side leaves the first field blank.
        /// </summary>
        private static readonly string Sep = Eden.Src.Gui.Dialogs.MyInputBox.Separator;

        /// <summary>The panel's save as the user's save does it, the panel's form active and its grid focused.</summary>
        private static void Save(MyControlPanel panel, params string[] answers)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, answers);
            // Set back to none after the save so later steps do not find this form active.
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void Zr03DeletesOnlyTheLastCancelledAdvanceAndKeepsACashAdvanceAsItIs()
        {
            F1AlgorTests.LogIn();
            // Clears year 2031 so the last-advance rule sees only the three advances made here: 1
            // open, 2 and 3 cancelled.
            EdenHost.Execute("DELETE FROM ks_zaliczka WHERE rok = 2031");
            // The open advance carries a desk, report and document (K1, 3, KW 7) and is not
            // cancelled; the save check below uses it as the advance taken from the cash desk.
            var open = Id("INSERT INTO ks_zaliczka (nr_zal, rok, ksiegi, rodz, kwota, anul, kods, nr_rap, sd, ndowo) VALUES (1, 2031, 1, 'P', 100, false, 'K1', 3, 'KW', 7)");
            var earlier = Id("INSERT INTO ks_zaliczka (nr_zal, rok, ksiegi, rodz, kwota, anul) VALUES (2, 2031, 1, 'P', 50, true)");
            var last = Id("INSERT INTO ks_zaliczka (nr_zal, rok, ksiegi, rodz, kwota, anul) VALUES (3, 2031, 1, 'P', 20, true)");
            var panel = F1AlgorTests.OpenPanel("MMF1ZR03", "ZR03");
            var controller = panel.ControlPanelController;

            // Delete (A11): an advance not cancelled, then one cancelled but not the last, stay; the last one goes.
            foreach (var (id, message) in new[] { (open, "Przed skasowaniem zaliczka powinna być anulowana"), (earlier, "Kasować można tylko ostatnią zaliczkę") })
            {
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();
                // Each refused delete shows one box answered 'OK' and leaves the row in place.
                EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "OK");
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains(message), Dialogs());
            }
            EdenPanels.SelectRow(panel, "id", last);
            // Both confirmations are answered 'Yes'; afterwards only numbers 1 and 2 remain for
            // 2031.
            EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "Yes", "Yes");
            Assert.Equal("1 2", EdenHost.Scalar("SELECT string_agg(nr_zal::text, ' ' ORDER BY nr_zal) FROM ks_zaliczka WHERE rok = 2031"));

            // Save (A09): the amount of an advance taken from the cash desk is not changed.
            EdenPanels.SelectRow(panel, "id", open);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("kwota", 150m);
            EdenHost.Dialogs.Clear();
            Save(panel, "OK");
            // IsEdit still true shows the save was refused; CancelEdit then drops the change
            // before the settlements item is used.
            Assert.True(controller.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Zaliczek pobranych z kasy lub banku nie można poprawiać"), Dialogs());
            controller.CancelEdit();

            // The advance's settlements, opened for it.
            EdenHost.Execute("INSERT INTO ks_zaliczka_roz (id_ks_zaliczka, nr_dowodu, kwota) VALUES (:z, 'FZ/ZAL/7', 40)", "z", open);
            EdenPanels.Click(panel, "F1ZR03ROZ");
            Application.DoEvents();
            var settlements = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "ZR03S") as MyControlPanel;
            Assert.NotNull(settlements);
            Assert.Equal("FZ/ZAL/7", settlements.ControlPanelController.GetCellValue("nr_dowodu"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zr01jpkAsksForTheGrossAmountOfAMarginCode()
        {
            F1AlgorTests.LogIn();
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/JPK/1', 2026)");
            // MarzaTurystyka is the margin code whose amount the save checks.
            var code = Id("INSERT INTO ks_faz_jpk (id_ks_faz, jpk_kod) VALUES (:f, 'MarzaTurystyka')", "f", invoice);
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            EdenPanels.Click(invoices, "F1ZR01JPK");
            Application.DoEvents();
            var codes = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZR01JPK") as MyControlPanel;
            Assert.NotNull(codes);
            EdenPanels.SelectRow(codes, "id", code);
            var controller = codes.ControlPanelController;

            // After the save (A10): a margin code with no amount warned of, one with its amount saved quietly.
            foreach (var (amount, warned) in new[] { (0m, 1), (123m, 0) })
            {
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
                controller.SetCellValue("jpk_numeric", amount);
                EdenHost.Dialogs.Clear();
                Save(codes, "OK");
                Assert.False(controller.IsEdit, Dialogs());
                Assert.True(EdenHost.Dialogs.Count(d => d.Contains("pole Kwota powinno być uzupełnione kwotą brutto faktury")) == warned, Dialogs());
            }
            // The stored amount is the second pass's 123.
            Assert.Equal(123m, Convert.ToDecimal(EdenHost.Scalar("SELECT jpk_numeric FROM ks_faz_jpk WHERE id = :i", "i", code)));
            invoices.MyForm.Dispose();
        }

        [Fact]
        public void Pro05SumsTheAmendedAmountFromItsColumnsAndAllTotalsOnSave()
        {
            F1AlgorTests.LogIn();
            // Contract 100 + 23 = 123, amended 50 + 11.5, invoiced 10 + 2.3 = 12.30.
            var contract = Id("INSERT INTO ks_umowy (nr_umowy, kwota_umo_n, kwota_umo_v, kwota_umo_w_n, kwota_umo_w_v, kwota_fak_n, kwota_fak_v) " +
                "VALUES ('U/PRO05/1', 100, 23, 50, 11.5, 10, 2.3)");
            var panel = F1AlgorTests.OpenPanel("MMF1PRO05", "PRO05");
            EdenPanels.SelectRow(panel, "id", contract);
            var controller = panel.ControlPanelController;
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });

            // The amended amount's VAT changed: its column rule sums the amended total.
            controller.SetCellValue("kwota_umo_w_v", 12m);
            // Routine 3 runs for the changed column: 50 + 12 = 62 in kwota_umo_w.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "kwota_umo_w_v"); return true; });
            Assert.Equal(62m, Convert.ToDecimal(controller.GetCellValue("kwota_umo_w")));

            // The save (A09) sums the contract, amended and invoiced totals.
            EdenHost.Dialogs.Clear();
            Save(panel);
            Assert.False(controller.IsEdit, Dialogs());
            // Concatenation shows the numeric columns with two decimals: 123.00, 62.00 and 12.30.
            Assert.Equal("123.00 62.00 12.30", EdenHost.Scalar("SELECT kwota_umo || ' ' || kwota_umo_w || ' ' || kwota_fak FROM ks_umowy WHERE id = :i", "i", contract));
            panel.MyForm.Dispose();
        }
    
        [Fact]
        public void Zr07RefusesAReturnBeforeTheNoteAndColoursTheInvoiceByTheReturn()
        {
            F1AlgorTests.LogIn();
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/NOTA/1', 2026)");
            // The note is dated 2026-04-10, so the returns of 04-01 and 04-12 fall before and
            // after it.
            var note = Id("INSERT INTO ks_nota_kor (nr_noty, id_ks_faz, d_noty) VALUES (1, :f, '2026-04-10')", "f", invoice);
            var panel = F1AlgorTests.OpenPanel("MMF1ZR07", "ZR07");
            EdenPanels.SelectRow(panel, "id", note);
            var controller = panel.ControlPanelController;

            // Save (A09): a return date before the note's date refused, the invoice's colour kept.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("d_powr", new DateTime(2026, 4, 1));
            Save(panel, "OK");
            Assert.True(controller.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Data powrotu nie może być wcześniejsza niż data noty!"), Dialogs());
            // coalesce turns an unset colour into the string 'null': the refused save left icolor2
            // unset.
            Assert.Equal("null", EdenHost.Scalar("SELECT coalesce(icolor2::text, 'null') FROM ks_faz WHERE id = :f", "f", invoice));

            // A return on or after the note's date: saved, the invoice coloured as returned (4).
            controller.SetCellValue("d_powr", new DateTime(2026, 4, 12));
            EdenHost.Dialogs.Clear();
            Save(panel);
            Assert.False(controller.IsEdit, Dialogs());
            Assert.Equal("4 2026-04-12", EdenHost.Scalar("SELECT f.icolor2 || ' ' || n.d_powr FROM ks_faz f JOIN ks_nota_kor n ON n.id_ks_faz = f.id WHERE n.id = :n", "n", note));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zar01notaRefusesNotesOfACancelledInvoiceKeepsThoseOfAPostedOneAndColoursTheInvoice()
        {
            F1AlgorTests.LogIn();
            var cancelled = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/NOTA/ANUL', 2026, true)");
            // The posted invoice is blocked for posting, has a posting date and already has colour
            // 3.
            var posted = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr, d_ksieg, icolor2) VALUES ('FZ/NOTA/ZAKS', 2026, true, '2026-03-01', 3)");
            var postedNote = Id("INSERT INTO ks_nota_kor (nr_noty, id_ks_faz, d_noty, dotyczy) VALUES (2, :f, '2026-03-05', 'Cena')", "f", posted);
            var open = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/NOTA/OTW', 2026)");
            var openNote = Id("INSERT INTO ks_nota_kor (nr_noty, id_ks_faz, d_noty) VALUES (3, :f, '2026-03-05')", "f", open);

            // Add (A04) on a cancelled invoice.
            var notes = Notes(cancelled);
            EdenPanels.WithAnswers(() => { notes.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.False(notes.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można wystawiać noty do dokumentów anulowanych."), Dialogs());
            notes.MyForm.Dispose();

            // Delete (A11) of a posted invoice's note.
            notes = Notes(posted);
            EdenPanels.SelectRow(notes, "id", postedNote);
            EdenPanels.WithAnswers(() => { notes.ControlPanelController.Delete(); return true; }, "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Nie można usuwać noty do dokumentów zaksięgowanych."), Dialogs());
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_nota_kor WHERE id = :n", "n", postedNote)));
            notes.MyForm.Dispose();

            // An open invoice's note saved with no return (A10: colour 3), then deleted (A12: the colour cleared).
            notes = Notes(open);
            EdenPanels.SelectRow(notes, "id", openNote);
            EdenPanels.WithAnswers(() => { notes.ControlPanelController.BeginEdit(); return true; });
            notes.ControlPanelController.SetCellValue("dotyczy", "Ilość");
            Save(notes);
            // Colour 3 marks an invoice with a note and no return, against 4 for a returned one in
            // the ZR07 test.
            Assert.Equal(3L, Convert.ToInt64(EdenHost.Scalar("SELECT icolor2 FROM ks_faz WHERE id = :f", "f", open)));
            EdenPanels.WithAnswers(() => { notes.ControlPanelController.Delete(); return true; }, "Yes", "Yes");
            // The subquery counts the deleted note (0), and coalesce shows the cleared colour as
            // 'null'.
            Assert.Equal("0 null", EdenHost.Scalar("SELECT (SELECT count(*) FROM ks_nota_kor WHERE id = :n) || ' ' || coalesce(icolor2::text, 'null') FROM ks_faz WHERE id = :f", "n", openNote, "f", open));
            notes.MyForm.Dispose();
        }

        /// <summary>The invoice panel's tab of that title, selected as the user selects it and its panel.</summary>
        private static MyControlPanel Tab(MyControlPanel invoices, string title, string panel)
        {
            // The tab control is taken by the name TabControl from Panel2. Single throws if no
            // tab, or more than one, carries the title.
            var tabs = (MyTabControlAdv)invoices.Panel2.Controls["TabControl"];
            tabs.SelectedTab = tabs.TabPages.Cast<Syncfusion.Windows.Forms.Tools.TabPageAdv>().Single(p => p.Text == title);
            // Processes the messages of the tab switch so its panel exists before
            // FindBottomControl searches the tab.
            Application.DoEvents();
            var found = DalvofenBuilder.FindBottomControl(tabs.SelectedTab, panel) as MyControlPanel;
            Assert.NotNull(found);
            return found;
        }

        private static MyControlPanel Notes(long invoice)
        {
            // Each call opens a new ZR01 and selects the invoice; the caller disposes the returned
            // panel's form.
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            EdenPanels.Click(invoices, "F1ZR01NOTA");
            Application.DoEvents();
            var notes = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01NOTA") as MyControlPanel;
            Assert.NotNull(notes);
            // Cleared last so the caller's counts start with the boxes its own steps raise.
            EdenHost.Dialogs.Clear();
            return notes;
        }

        [Fact]
        public void Zr01TabsKeepThePostedInvoicesReceiptLinksAndShowItsLedgerEntries()
        {
            F1AlgorTests.LogIn();
            // bloka_dekr true makes the invoice posted for ZR01PZFZ's edit and delete checks.
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, bloka_dekr) VALUES ('FZ/PZ/1', 2026, true)");
            var receipt = Id("INSERT INTO mg_velsavik (numer, rok_kal, mc_kal) VALUES (7, 2026, 3)");
            // The receipt has no lines, so its value in the later message is 0.
            var link = Id("INSERT INTO dekret_mg_fz (id_ks_faz, id_mg_velsavik, netto_fz) VALUES (:f, :v, 13.72)", "f", invoice, "v", receipt);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_faz, lporz, konto, opera, kwota) VALUES (:f, 1, '300', 1, 13.72), (:f, 2, '202', 2, 13.72)", "f", invoice);
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);

            // The posted invoice's link to its receipt (ZR01PZFZ A06, A11) is neither edited nor deleted.
            var links = Tab(invoices, "PZ dołączone do faktury", "ZR01PZFZ");
            EdenPanels.SelectRow(links, "id", link);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { links.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(links.ControlPanelController.IsEdit);
            EdenPanels.WithAnswers(() => { links.ControlPanelController.Delete(); return true; }, "OK");
            // Two boxes in order, first from the refused edit, then from the refused delete; the
            // count query confirms the link row is still there.
            Assert.True(EdenHost.Dialogs.Count == 2 && EdenHost.Dialogs[0].Contains("Nie można poprawiać dokumentu. Faktura zadekretowana.")
                && EdenHost.Dialogs[1].Contains("Nie można kasować dokumentu. Faktura zadekretowana."), Dialogs());
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM dekret_mg_fz WHERE id = :l", "l", link)));

            // An open invoice's link saved (A10): the receipt (no lines) checked against the invoiced part.
            EdenHost.Execute("UPDATE ks_faz SET bloka_dekr = false WHERE id = :f", "f", invoice);
            EdenPanels.WithAnswers(() => { links.ControlPanelController.BeginEdit(); return true; });
            links.ControlPanelController.SetCellValue("netto_fz", 10m);
            EdenHost.Dialogs.Clear();
            Save(links, "OK");
            // 10.00 entered against 0 from a receipt without lines gives the difference box,
            // answered 'OK'.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wartość faktur 10.00 różni się od wartości dokumentu magazynowego 0."), Dialogs());

            // The invoice's ledger entries on their tab (ZAR01DEKR_ZAK).
            EdenHost.Dialogs.Clear();
            var entries = Tab(invoices, "Dekretacja faktury", "ZAR01DEKR_ZAK");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // Both postings inserted above appear, so the tab shows 2 rows and no box.
            Assert.Equal(2, entries.ControlPanelController.Count);
            invoices.MyForm.Dispose();
        }

        [Fact]
        public void Zar01rozlfakOpensTheSettlementsOfTheInvoicesContractor()
        {
            F1AlgorTests.LogIn();
            // The contractor person that the invoice and both settlement rows point to.
            var contractor = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            // A posted invoice: its settlements are its postings' (an unposted one is owed as it is).
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, id_kontr_perso, bloka_dekr) VALUES ('FZ/ROZL/1', 2026, :k, true)", "k", contractor);
            // Two rows on account 202 for the same contractor, one for this invoice and one for
            // FZ/ROZL/0; both are listed, so the panel shows the contractor's settlements, not
            // only the invoice's.
            EdenHost.Execute("INSERT INTO ks_rozrachunki (konto, id_kontr_perso, nr_dowodu, opera, kwota) VALUES ('202', :k, 'FZ/ROZL/1', 2, 50), ('202', :k, 'FZ/ROZL/0', 2, 20)", "k", contractor);
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            EdenPanels.SelectRow(invoices, "id", invoice);
            EdenPanels.Click(invoices, "F1ZR01ROZLFAK");
            Application.DoEvents();
            var settlements = DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01ROZL") as MyControlPanel;
            Assert.NotNull(settlements);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            Assert.Equal(2, settlements.ControlPanelController.Count);
            invoices.MyForm.Dispose();
        }

        [Fact]
        public void Bsa07copyCopiesAVariantToTheChosenRegisterAndSymbol()
        {
            F1AlgorTests.LogIn();
            // Clears both codes so a rerun starts without earlier copies.
            EdenHost.Execute("DELETE FROM dekre WHERE tdekr IN ('SA7A', 'SA7R')");
            EdenHost.Execute("INSERT INTO ks_rejestry (rejestr, nazwa) VALUES ('SA7R', 'Zakup kopii')");
            EdenHost.Execute("INSERT INTO sl_sd (sd, opis, typ_velsavik) VALUES ('SA7S', 'Symbol kopii', 'Z')");
            // Variant 1 of SA7A has two rows (konto1 mx, konto2 my) and variant 2 has one
            // (konto3). Only the selected variant's two rows should be copied.
            var variant = Id("INSERT INTO dekre (modul, tdekr, ldekr, wariant, typam, sklad) VALUES ('Z', 'SA7A', 'T', '1', 'W', 'konto1 mx')");
            EdenHost.Execute("INSERT INTO dekre (modul, tdekr, ldekr, wariant, typam, sklad) VALUES ('Z', 'SA7A', 'T', '1', 'W', 'konto2 my'), ('Z', 'SA7A', 'T', '2', 'W', 'konto3')");
            var panel = F1AlgorTests.OpenPanel("MMF1SA07", "SA07");
            EdenPanels.SelectRow(panel, "id", variant);
            EdenHost.Dialogs.Clear();

            // No register chosen: refused, nothing copied.
            EdenPanels.Click(panel, "F1SA07COPY", "Yes", Sep + "SA7S", "OK");
            // Three boxes: the 'Yes' confirmation, the input answered with an empty register and
            // SA7S, and the refusal as the third.
            Assert.True(EdenHost.Dialogs.Count == 3 && EdenHost.Dialogs[2].Contains("Nie wybrano rejestru!"), Dialogs());
            // The register and symbol known: the variant's two rows copied under them.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "F1SA07COPY", "Yes", "SA7R" + Sep + "SA7S", "OK");
            Assert.True(EdenHost.Dialogs.Count == 3 && EdenHost.Dialogs[2].Contains("Przepisanie zakończone."), Dialogs());
            // ORDER BY id keeps the copies in insert order; each keeps its sklad and takes SA7S as
            // its symbol.
            Assert.Equal("konto1 mx SA7S|konto2 my SA7S", EdenHost.Scalar("SELECT string_agg(sklad || ' ' || sd, '|' ORDER BY id) FROM dekre WHERE tdekr = 'SA7R'"));
            panel.MyForm.Dispose();
        }
}
}
