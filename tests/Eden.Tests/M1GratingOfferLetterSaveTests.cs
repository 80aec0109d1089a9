/*
 * Saves letters of a gratings offer through the PRR01P tab below PRR01 and checks in the database
 * what the save writes or refuses. Each test inserts an offer and a letter, plus lines or a
 * register where needed, then passes them to Save, which drives the edit and clicks the tab's own
 * save button, and finally queries the tables. Remove deletes the letter's table rows, the letter,
 * the offer's lines and the offer, in that order, children before parents.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An offer's letter (PRR01P below PRR01) saved through its strip's TBSTDSAVE: its table built from the offer's lines
    /// (kraty.utworztabele_oz), a confirmation's offer numbered as an order (kraty.of_nr_zlec), a letter with an invoice keeping its table.</summary>
    [Collection("Eden")]
    public class M1GratingOfferLetterSaveTests
    {
        /// <summary>
        /// Joined dialog text, used as the failure message of the asserts.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to the given INSERT and converts the single returned value to long,
        /// so the SQL must insert exactly one row.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Opens PRR01 on the offer, its letters' tab on the letter, begins editing it, sets the column and clicks the letters' TBSTDSAVE; returns whether the edit ended.</summary>
        private static bool Save(string login, long offer, long letter, string column, object value)
        {
            var panel = M1Shipped.Open(login, "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                var letters = EdenPanels.ShowTab(panel, "PRR01P");
                EdenPanels.SelectRow(letters, "id", letter);
                var controller = letters.ControlPanelController;
                // Cleared before the edit, so dialogs raised while opening and selecting are not
                // counted.
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                controller.SetCellValue(column, value);
                // The click is made with the form set as the active window and its grid focused,
                // and the active window is reset to none afterwards.
                PanelAddTests.SetActiveWindow(letters.MyForm.Handle);
                letters.Grid.Focus();
                // OwnStrip picks the strip whose TBSTDSAVE belongs to the letters' panel rather
                // than the offers panel above it.
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(letters, letters), "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // An edit still open after the click means the save was refused. It is cancelled
                // so the form is disposed without a pending edit.
                var saved = !controller.IsEdit;
                if (!saved)
                    controller.CancelEdit();
                return saved;
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        private static void Remove(long offer, long letter) =>
            EdenHost.Execute("DELETE FROM kraty.kro_zlec_ofer_t WHERE id_kro_zlec_ofer = :l; DELETE FROM kraty.kro_zlec_ofer WHERE id = :l; " +
                "DELETE FROM kraty.kro_zlec_spec WHERE id_kro_zlec = :o; DELETE FROM kraty.kro_zlec WHERE id = :o", "l", letter, "o", offer);

        [Fact]
        public void Prr01pSavingAnOffersLetterBuildsItsTableFromTheOffersLines()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status, rok_kal) VALUES (0, 2026)");
            // The lines are inserted out of order (lpkmk 2 first) to check the table's ordering,
            // and the second one has no contract price.
            EdenHost.Execute("INSERT INTO kraty.kro_zlec_spec (id_kro_zlec, lpkmk, nazwa, ilosckrat, cena_wyl, cena_umowa) VALUES " +
                "(:o, 2, 'Stopień wciskany', 3, 40, NULL), (:o, 1, 'Krata zgrzewana', 2, 100, 95.5)", "o", offer);
            var letter = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela) VALUES (:o, 'O', 1)", "o", offer);
            try
            {
                Assert.True(Save("edenprr01ps", offer, letter, "tabela", (short)2), Dialogs);

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("1 Krata zgrzewana 2.000 95.50 191.00 t | 2 Stopień wciskany 3.000 40.00 120.00 t", Convert.ToString(EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', lporz, nazwa, ilosc, cena, wartosc, druk), ' | ' ORDER BY lporz) FROM kraty.kro_zlec_ofer_t WHERE id_kro_zlec_ofer = :l",
                    "l", letter)));
                // An offer's letter ('O') gives the offer no order number.
                Assert.True(EdenHost.Scalar("SELECT nr_zlec FROM kraty.kro_zlec WHERE id = :o", "o", offer) is DBNull);
            }
            finally
            {
                Remove(offer, letter);
            }
        }

        [Fact]
        public void Prr01pSavingAConfirmationGivesItsOfferTheNextOrderNumberOfItsRegisterAndYear()
        {
            EdenHost.Connect();
            var register = Id("INSERT INTO kraty.kr_rejestry_ofert (rejestr) VALUES ('PL')");
            // An existing order numbered 41/1 in the same register and year sets the number the
            // next one follows.
            var before = Id("INSERT INTO kraty.kro_zlec (status, rok_kal, id_kr_rejestry_ofert, nr_zlec, nr_podzlec) VALUES (0, 2026, :r, 41, 1)", "r", register);
            var offer = Id("INSERT INTO kraty.kro_zlec (status, rok_kal, id_kr_rejestry_ofert) VALUES (0, 2026, :r)", "r", register);
            var letter = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela) VALUES (:o, 'O', 1)", "o", offer);
            try
            {
                Assert.True(Save("edenprr01pp", offer, letter, "rodzaj", "P"), Dialogs);

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // 41 + 1 gives 42, with sub-number 1.
                Assert.Equal("42/1", Convert.ToString(EdenHost.Scalar("SELECT nr_zlec || '/' || nr_podzlec FROM kraty.kro_zlec WHERE id = :o", "o", offer)));
            }
            finally
            {
                Remove(offer, letter);
                EdenHost.Execute("DELETE FROM kraty.kro_zlec WHERE id = :b; DELETE FROM kraty.kr_rejestry_ofert WHERE id = :r", "b", before, "r", register);
            }
        }

        [Fact]
        public void Prr01pALetterWithAnInvoiceKeepsItsTable()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status) VALUES (0)");
            // The letter is linked to an invoice through id_mg_sprzedaz.
            var letter = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela, id_mg_sprzedaz) VALUES (:o, 'O', 1, 9876)", "o", offer);
            try
            {
                // Save returns false, which means the edit stayed open and was cancelled.
                Assert.False(Save("edenprr01pf", offer, letter, "tabela", (short)2), Dialogs);

                Assert.Contains("Dla pisma z fakturą nie można poprawiać tabeli.", Dialogs);
                // tabela still holds 1 in the database, so the refused change was never written.
                Assert.Equal(1, Convert.ToInt32(EdenHost.Scalar("SELECT tabela FROM kraty.kro_zlec_ofer WHERE id = :l", "l", letter)));
            }
            finally
            {
                Remove(offer, letter);
            }
        }
    }
}
