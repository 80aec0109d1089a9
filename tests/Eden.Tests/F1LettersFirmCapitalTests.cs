using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>F1's letters to a contractor for a firm with no share capital given, and with one typed on "Dane firmy".</summary>
    [Collection("Eden")]
    public class F1LettersFirmCapitalTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// The page the item draws, with no error box (its sum's message box aside): its rows' table is drawn. Returns how
        /// much ink the page's last 30 mm hold (its footer), its own pixels 96 an inch.
        /// </summary>
        private static int Drawn(MyControlPanel panel, string item, string report)
        {
            try
            {
                var page = N1StockReportPagesTests.Page(panel, item, report);
                Assert.True(EdenHost.Dialogs.All(d => d.Contains("Razem")), report + ": " + Dialogs);
                Assert.True(N1StockReportPagesTests.Rules(page).Length >= 1 && N1StockReportPagesTests.Ink(page, 0, page.Height) > 200, report + ": its lines");
                return N1StockReportPagesTests.Ink(page, page.Height - 30 * 96 * 10 / 254, page.Height);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>
        /// A firm as a new login leaves it (no share capital), its bank account and the letters' shipped templates, with an interest note, a payment demand and a balance confirmation
        /// to one contractor: "Nota odsetkowa" (FR04), "Wezwanie do zapłaty" (FR05) and "Potwierdzenie salda" (FR06) draw their
        /// lines with no error box and no KRS or capital footer. The capital, KRS and footer then typed on Administracja >
        /// Dane firmy: the note draws them in its footer.
        /// </summary>
        [Fact]
        public void TheLettersPrintForAFirmWithNoCapitalAndItsFooterOnceTheCapitalIsTyped()
        {
            EdenHost.LogInNewUser("edenkap132", "Kamil Kapitałowy", "Kap#2026F132", "Firma Bez Kapitału", "Opole", "FKZ", 1);
            EdenHost.Execute("DELETE FROM sl_bank WHERE kods = 'K132'; INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('K132', 'Bank Firmy', '12', '34567890', '1234567890123456')");
            EdenHost.Execute("DELETE FROM ks_notaods_poz; DELETE FROM ks_notaods; DELETE FROM ks_wezwanie_poz; DELETE FROM ks_wezwanie; DELETE FROM ks_salda_poz; DELETE FROM ks_salda");
            var party = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, nazwa1, nip) VALUES ('Dłużnik132', 'Dłużnik SA', '1110001320') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id");
            EdenHost.Execute("WITH n AS (INSERT INTO ks_notaods (numer, data, zlepr, id_kontr_perso) VALUES ('N/132', '2035-02-10', 'K', :p) RETURNING id) " +
                "INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, k_odsetek, procent, konto) " +
                "SELECT id, 'FS/132', '2035-01-02', '2035-01-16', '2035-03-13', 1230.00, 56, 21.70, 11.50, '201' FROM n", "p", party);
            EdenHost.Execute("WITH w AS (INSERT INTO ks_wezwanie (numer, data, zlepr, id_kontr_perso) VALUES ('W/132', '2034-05-10', 'K', :p) RETURNING id) " +
                "INSERT INTO ks_wezwanie_poz (id_ks_wezwanie, nr_dowodu, d_dowodu, term_p, opis, kwota, dni_zwloki, k_odsetek, konto) " +
                "SELECT id, 'FS/132', '2034-03-01', '2034-03-15', 'towar', 1230.00, 56, 21.70, '201' FROM w", "p", party);
            EdenHost.Execute("WITH s AS (INSERT INTO ks_salda (numer, numer_lp, data, zlepr, id_kontr_perso, status) VALUES ('S/132', 1, '2036-03-31', 'K', :p, false) RETURNING id) " +
                "INSERT INTO ks_salda_poz (id_ks_salda, nr_dowodu, d_dowodu, term_p, opis, kwota_nal, kwota_zob, status, konto) " +
                "SELECT id, 'FS/132', '2036-02-01', '2036-02-15', 'towar', 1230.00, 0, false, '201' FROM s", "p", party);

            Assert.Equal(0, Drawn(F1AlgorTests.OpenPanel("MMF1FR04", "FR04"), "F1FR04DRU0", "BFR04DRU0"));
            Drawn(F1AlgorTests.OpenPanel("MMF1FR05", "FR05", ":rokKal", (short)2034, ":mcKal", (short)5), "F1FR05DRU0", "BFR05DRU0");
            Drawn(F1AlgorTests.OpenPanel("MMF1FR06", "FR06", ":rokKal", (short)2036, ":mcKal", (short)3), "F1FR06DRU1", "BFR06DRU1");

            var firm = EdenPanels.OpenModuleTab("MMMODA1", "MMA1NF_CNF", "NF_CNF");
            try
            {
                EdenPanels.SelectRow(firm, "id", Convert.ToInt64(EdenHost.Scalar("SELECT max(id) FROM iksys.nf_cnf")));
                M1WarehouseReceiptIssueStockTests.Type(firm, "kapital", "50000", "krs", "0000132132", "opis", "Sąd Rejonowy w Opolu");
                EdenPanels.ChangeCell(firm, "druk_stop", true);
                A1LetterAddresseeEnvelopeTests.Click(firm, "TBSTDSAVE");
                Assert.True(!firm.ControlPanelController.IsEdit, Dialogs);
            }
            finally
            {
                firm.MyForm.Dispose();
            }
            Assert.Equal("50000 0000132132 t", EdenHost.Scalar("SELECT concat_ws(' ', kapital, krs, druk_stop) FROM iksys.nf_cnf WHERE id = (SELECT max(id) FROM iksys.nf_cnf)"));
            Assert.True(Drawn(F1AlgorTests.OpenPanel("MMF1FR04", "FR04"), "F1FR04DRU0", "BFR04DRU0") > 40, Dialogs);
        }
    }
}
