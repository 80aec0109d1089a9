using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A1's letters as a user enters them, with their addressee, and the envelope "Koperta" drawn for them.</summary>
    [Collection("Eden")]
    public class A1LetterAddresseeEnvelopeTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The panel's item clicked with its window active and its grid focused, as a user's click has them.</summary>
        internal static void Click(MyControlPanel panel, string item)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                EdenPanels.Click(panel, item, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        /// <summary>
        /// An outgoing letter entered on a register's letters (SEK01P) with its addressee, subject and address typed in their
        /// cells, for a firm with one name line: "Koperta" on the outgoing letters (SEK01W), the envelope DL picked, draws
        /// with no error box the firm's header from the template in the page's top left and the addressee's lines at the
        /// envelope's place (110, 50 mm), the guide lines of its edge beyond them.
        /// </summary>
        [Fact]
        public void KopertaDrawsTheFirmsHeaderAndTheAddresseeTypedOnTheLetter()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenkop132", "Ola Koperta", "Kop#2026ER132");
            EdenHost.Execute("UPDATE iksys.users SET osoba = 'KOP', is_service = false WHERE user_name = 'edenkop132'");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count, ulica, numer, kodpo, poczta, nip) " +
                "VALUES ('Spółdzielnia Kopert', 'DEM', 3, 'ul. Papierowa', '7', '33-100', 'Tarnów', '8730001133')");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('WY/132', 'Wychodząca') RETURNING id");
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:r, '.', 'E')", "r", register);
            EdenHost.Execute("INSERT INTO se_slownik (kod, display, value) VALUES ('KOPERTASE', 'DL 132', '110,50,220,110,1')");
            Assert.True(EdenHost.LogIn("edenkop132", "Kop#2026ER132"), Dialogs);
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
            form.SaveView(":osoba", "KOP");
            try
            {
                var registers = EdenPanels.OpenTab(form, "MMA1KORESPONDENCJA", "SEK01");
                EdenPanels.SelectRow(registers, "id", register);
                EdenPanels.Click(registers, "BSEK01P");
                var letters = registers.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "SEK01P");
                EdenHost.Dialogs.Clear();
                Click(letters, "TBSTDADD");
                M1WarehouseReceiptIssueStockTests.Type(letters, "lporz", "1", "rodzaj", "W", "znak", "WY/132/1", "adresat", "Jan Adresowy", "temat", "Zaproszenie",
                    "ulica", "ul. Polna", "nr_domu", "3", "kod", "33-200", "poczta", "Dębica");
                Click(letters, "TBSTDSAVE");
                Assert.True(!letters.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, Dialogs);
                var letter = EdenHost.Scalar("SELECT id FROM se_korespondencja_poz WHERE id_se_korespondencja = :r AND adresat = 'Jan Adresowy' AND temat = 'Zaproszenie'", "r", register);
                Assert.True(letter != null, "the letter's addressee and subject stored");

                var outgoing = EdenPanels.OpenTab(form, "MMA1WYCHODZACA", "SEK01W");
                EdenPanels.SelectRow(outgoing, "id", letter);
                var page = N1StockReportPagesTests.Page(outgoing, "BSEK01WKOPERTA", "KOPERTASE", "DL 132");
                Assert.True(EdenHost.Dialogs.Count == 1 && Dialogs.Contains("Wybierz rodzaj koperty"), Dialogs);
                // The page's own pixels (96 a inch): the firm's header above 30 mm, the addressee's lines from 45 to 75 mm.
                int Px(int mm) => mm * 96 * 10 / 254;
                Assert.True(N1StockReportPagesTests.Ink(page, 0, Px(30)) > 40, "the firm's header: " + N1StockReportPagesTests.Ink(page, 0, Px(30)));
                Assert.True(N1StockReportPagesTests.Ink(page, Px(45), Px(75)) > 40, "the addressee: " + N1StockReportPagesTests.Ink(page, Px(45), Px(75)));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
