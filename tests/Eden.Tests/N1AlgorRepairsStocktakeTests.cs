/*
 * Runs the tool store jobs on shipped panels: invoicing a repair order, computing and posting
 * stocktake differences, and filling a receipt line from a scanned bar code. Order builds a repair
 * order together with its registers, customer contact and payment method. PricedSheet builds a
 * stocktake group with one sheet and its priced items. OpenPanel adds modules F1, M1 and N1 only
 * where missing, logs in, opens the named tab and selects the given row. It then clears the
 * captured dialogs so each assertion sees only the job's own messages. Each test clicks a job
 * button with answers for its dialogs, checks the messages and the rows the job wrote, and
 * disposes the form.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 009's tool store jobs, run on the shipped panels of the tool store form (EdenPanels.OpenModuleTab).</summary>
    [Collection("Eden")]
    public class N1AlgorRepairsStocktakeTests
    {
        /// <summary>
        /// The modules F1, M1, N1 (March 2026 unless set already), a logged-in user, the shipped
        /// tool store form with the tab of menu item MMN1 + panel, its row id the current one.
        /// </summary>
        private static MyControlPanel OpenPanel(string name, object id, out MyForm form)
        {
            EdenHost.Connect();
            // A module row is inserted only when none exists for it, so a month already set by
            // other tests is kept.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) SELECT m, 2026, 3, 2026, 3 FROM unnest(ARRAY['F1', 'M1', 'N1']) m WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = m)");
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1" + name, name);
            form = panel.MyForm;
            // The seeded row is selected because each job acts on the panel's current row.
            EdenPanels.SelectRow(panel, "id", id);
            // Dialogs raised while the form opened are cleared, so the assertions see only the
            // job's messages.
            EdenHost.Dialogs.Clear();
            return panel;
        }

        /// <summary>
        /// dDo becomes the order's closing date d_do; the order date is three days earlier, and the
        /// payment term is 14 days.
        /// </summary>
        private static long Order(string dDo)
        {
            EdenHost.Connect();
            // This 'MGN' sales register is linked to the repair register, and the invoice test
            // expects it on the created sale.
            var mg = N1ReportTests.Id("INSERT INTO mg_rejestry (rejestr) VALUES ('MGN')");
            var rejestr = N1ReportTests.Id("INSERT INTO na_zlec_rejestry (rejestr, nazwa, id_mg_rejestry) VALUES ('ZN', 'Naprawy', :mg)", "mg", mg);
            var kontr = N1ReportTests.Id("INSERT INTO kontr (nip, skrot) VALUES ('5250000000', 'Transbud')");
            var kp = N1ReportTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            var spzap = N1ReportTests.Id("INSERT INTO mg_spzap (spzap) VALUES ('przelew')");
            // Order number 21 is the number that the invoice question names.
            return N1ReportTests.Id("INSERT INTO na_zlec_naprawy (id_na_zlec_rejestry, numer, data, d_do, id_kontr_perso, id_mg_spzap, dni_termp) VALUES (:r, 21, :d::date - 3, :d::date, :kp, :s, 14)",
                "r", rejestr, "d", dDo, "kp", kp, "s", spzap);
        }

        [Fact]
        public void NaprawazlecfakInvoicesTheClosedRepairOrderForItsCustomer()
        {
            var id = Order("2026-12-05");
            var panel = OpenPanel("NN01", id, out var form);

            // "Yes" answers the question whether to issue the invoice for order 21.
            EdenPanels.Click(panel, "TBNN01FAKTURA", "Yes");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy wystawić fakturę sprzedaży do zlecenia nr 21?"));
            // The sale linked through id_mg_sprzedaz must carry the register, the payment method
            // and the customer's tax number. Its document date must be the closing date and its
            // due date that date plus the 14-day term. Its year and month must be those of the
            // closing date.
            Assert.Equal("MGN|przelew|5250000000|2026-12-05|2026-12-19|2026|12", EdenHost.Scalar(
                "SELECT r.rejestr || '|' || p.spzap || '|' || k.nip || '|' || s.d_dowodu || '|' || s.d_termp || '|' || s.rok || '|' || s.mc FROM na_zlec_naprawy z JOIN mg_sprzedaz s ON s.id = z.id_mg_sprzedaz " +
                "JOIN mg_rejestry r ON r.id = s.id_mg_rejestry JOIN mg_spzap p ON p.id = s.id_mg_spzap JOIN kontr_perso kp ON kp.id = s.id_kontr_perso JOIN kontr k ON k.id = kp.id_kontr WHERE z.id = :id", "id", id));
            form.Dispose();
        }

        [Fact]
        public void NaprawazlecfakRefusesAnOrderClosedInAnArchivedAccountingMonth()
        {
            // This old closing date falls in an archived accounting month, so the job must refuse
            // before asking anything.
            var id = Order("2020-01-31");
            var panel = OpenPanel("NN01", id, out var form);

            EdenPanels.Click(panel, "TBNN01FAKTURA", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Archiwalny miesiąc w księgowości - nie można utworzyć faktury!"));
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy wystawić"));
            // id_mg_sprzedaz staying null shows that no sale was created and linked.
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_mg_sprzedaz FROM na_zlec_naprawy WHERE id = :id", "id", id));
            form.Dispose();
        }

        /// <summary>A stocktake group and its priced sheet with items (bar code, price, counted/recorded in store, in use).</summary>
        private static long PricedSheet(string grupa, params object[][] items)
        {
            EdenHost.Connect();
            var g = N1ReportTests.Id("INSERT INTO na_grupy_inw (rok, grupa, d_inw) VALUES (2026, :g, '2026-03-31')", "g", grupa);
            var zc = N1ReportTests.Id("INSERT INTO na_asn_zc (id_na_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", g);
            // Each item array holds, in order: position, bar code, price, counted in store,
            // recorded in store, counted in use, recorded in use.
            foreach (var p in items)
            {
                EdenHost.Execute("INSERT INTO na_asn_zc_poz (id_na_asn_zc, lporz, kod_kreskowy, cena, i_spisana_n, i_narzedziowni, i_spisana_u, i_uzytkowaniu) VALUES (:zc, :l, :k, :c, :sn, :n, :su, :u)",
                    "zc", zc, "l", p[0], "k", p[1], "c", p[2], "sn", p[3], "n", p[4], "su", p[5], "u", p[6]);
            }
            // Returns the sheet id rather than the group id, since OpenPanel selects the row on
            // the sheet panel NI03.
            return zc;
        }

        [Fact]
        public void ObliroznarzWritesTheGroupsDifferencesInStoreAndInUse()
        {
            // Item 2 counts 3 in store against 5 recorded, giving -2. Item 3 counts 2 in use
            // against 1 recorded, giving 1. Item 1's counts equal its records, so it is expected
            // to be absent below.
            var zc = PricedSheet("G7", new object[] { 1, "590001", 12.5m, 5m, 5m, 1m, 1m }, new object[] { 2, "590002", 40m, 3m, 5m, 0m, 0m }, new object[] { 3, "590003", 8m, 0m, 0m, 2m, 1m });
            var panel = OpenPanel("NI03", zc, out var form);
            // The current sheet's id as the form keeps it for ":NI03.id" (saved on each move of the panel).
            form.RegexSaveAllIdFields(panel);

            // "Yes" confirms generating the differences and "OK" closes the completion message.
            EdenPanels.Click(panel, "TBNI03ROZNICE", "Yes", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy wygenerować różnice inwentaryzacyjne dla grupy G7"));
            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Obliczenie różnic dla grupy G7 zakończone")), string.Join(" | ", EdenHost.Dialogs));
            // Only items with a difference are listed, ordered by position, as code:store/use,
            // giving "590002:-2/0 590003:0/1".
            Assert.Equal("590002:-2/0 590003:0/1", EdenHost.Scalar("SELECT string_agg(p.kod_kreskowy || ':' || p.i_roznic_n || '/' || p.i_roznic_u, ' ' ORDER BY p.lporz) " +
                "FROM na_roznice_inw_poz p JOIN na_roznice_inw r ON r.id = p.id_na_roznice_inw JOIN na_asn_zc a ON a.id_na_grupy_inw = r.id_na_grupy_inw WHERE a.id = :zc", "zc", zc));
            form.Dispose();
        }

        [Fact]
        public void Nr01specKodKreskowyFillsAReceiptLineWithTheToolOfTheScannedCode()
        {
            EdenHost.Connect();
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var narz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar, kod_kreskowy) VALUES ('KL-17', 'Klucz nasadowy 17', :jm, '5901234123457')", "jm", jm);
            var dok = N1ToolStoreTests.Document("1", out _);
            var line = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera) VALUES (:d, '1')", "d", dok);
            var panel = N1ToolStoreTests.Lines(dok, line);
            var form = panel.MyForm;
            EdenHost.Dialogs.Clear();

            // As a scan on the line in edit does (MyGridDataBoundGrid.ProcessBuffer): the code written into the line's column, then routine 4 of the script its column binds.
            // The form holding focus, as BarcodeScannerHelper marks the one a scan goes to.
            form.MyActive = true;
            // The edit, writing the code into kod_kreskowy and routine 4 for that column all run
            // inside WithAnswers, so any dialog is answered.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("kod_kreskowy", "5901234123457");
                panel.ControlPanelController.RunAlgorCv(4, "kod_kreskowy");
                return true;
            });

            // No dialog is expected, because the scanned code matches the tool inserted above.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The line must take the tool's id, name and unit from the na_slin row that holds the
            // scanned code.
            Assert.Equal(narz, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_slin")));
            Assert.Equal("Klucz nasadowy 17", panel.ControlPanelController.GetCellValue("nazwa"));
            Assert.Equal(jm, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_jmiar")));
            form.Dispose();
        }

        [Fact]
        public void ObliroznarzRefusesAGroupWhoseDifferencesArePostedAlready()
        {
            var zc = PricedSheet("G8", new object[] { 1, "590008", 10m, 1m, 2m, 0m, 0m });
            // Marking the group's differences as already posted must make the job refuse and write
            // no difference rows.
            EdenHost.Execute("UPDATE na_grupy_inw SET roznice_dopisano = true, d_dopisania = '2026-04-02' WHERE id = (SELECT id_na_grupy_inw FROM na_asn_zc WHERE id = :zc)", "zc", zc);
            var panel = OpenPanel("NI03", zc, out var form);
            form.RegexSaveAllIdFields(panel);

            EdenPanels.Click(panel, "TBNI03ROZNICE", "Yes", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy G8"));
            // A count of zero difference headers for the group confirms the job wrote nothing.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_roznice_inw r JOIN na_asn_zc a ON a.id_na_grupy_inw = r.id_na_grupy_inw WHERE a.id = :zc", "zc", zc)));
            form.Dispose();
        }

        [Fact]
        public void NarzinwdRefusesToPostDifferencesDatedInAnArchivedMonth()
        {
            EdenHost.Connect();
            // The group's posting date d_dopisania is expected to fall in an archived month of the
            // tool store module.
            var g = N1ReportTests.Id("INSERT INTO na_grupy_inw (rok, grupa, d_inw, d_dopisania) VALUES (2025, 'G9', '2025-12-30', '2025-12-31')");
            var r = N1ReportTests.Id("INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (:g)", "g", g);
            var panel = OpenPanel("NI04", r, out var form);

            // The two "OK" answers close the refusal messages.
            EdenPanels.Click(panel, "TBNI04DOPISZ", "OK", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Rok miesiąc archiwalny w module NARZĘDZIOWNIA") && d.Contains("niemożliwe"));
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy dopisać"));
            // roznice_dopisano staying false shows the differences were not posted.
            Assert.Equal(false, EdenHost.Scalar("SELECT roznice_dopisano FROM na_grupy_inw WHERE id = :g", "g", g));
            form.Dispose();
        }
    }
}
