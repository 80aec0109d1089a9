/*
 * Drives the OR01 and OR02 order panels through the shared test host. Each test seeds rows with
 * raw SQL and opens the shipped panel for a fresh login. It then selects a row and fires a toolbar
 * click or a column's routines, and checks the host's captured dialogs and the database. Edit
 * begins an edit on the selected row, runs one routine before the values are set and one after,
 * reads fields back and cancels, so nothing is saved. The dialog list is shared host state, so a
 * test clears it before the step whose messages it checks.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The orders' own rules (OR01, OR02 with av_algor on), run by the host at the orders tabs' events.</summary>
    [Collection("Eden")]
    public class M1OrdersPanelTests
    {
        /// <summary>
        /// Joins every captured dialog text with " | ". Assert.Contains can then find a message in
        /// any of them, and a failing assertion prints them all.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// The table name is joined into the SQL text, while the id is bound as :id. A result of 1
        /// means the row survived the delete and 0 means it was removed.
        /// </summary>
        private static long Count(string table, object id) =>
            Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM " + table + " WHERE id = :id", "id", id));

        [Fact]
        public void Or01DeleteKeepsAnOrderWithLinesOrOfStatusMinusOneAndDeletesAnEmptyOne()
        {
            EdenHost.Connect();
            // Three orders cover the three cases: status 0 with one line, status -1 with no lines,
            // and status 0 with no lines.
            var withLines = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz) VALUES (:z, 1)", "z", withLines);
            var cancelled = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (-1) RETURNING id");
            var empty = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            var panel = M1Shipped.Open("edenor01del", "OR01");

            EdenPanels.SelectRow(panel, "id", withLines);
            // Cleared right before the click, so Contains sees only the messages of this delete.
            EdenHost.Dialogs.Clear();
            // "Yes" is the answer given to the dialog the click raises.
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Contains("Wykasuj najpierw pozycje zamówienia", Dialogs);
            Assert.Equal(1L, Count("mg_zam_wlasne", withLines));

            // Status -1 refuses without a word.
            EdenPanels.SelectRow(panel, "id", cancelled);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            // Any dialog at all fails here, and the joined texts serve as the failure message.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(1L, Count("mg_zam_wlasne", cancelled));

            // This case checks only that the row is gone, so the dialogs are not cleared first.
            EdenPanels.SelectRow(panel, "id", empty);
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Equal(0L, Count("mg_zam_wlasne", empty));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02DeleteKeepsAnOrderWithLinesAndDeletesAnEmptyOne()
        {
            EdenHost.Connect();
            // OR02 works on mg_zam_obce and its lines table. Only the with-lines case and the
            // empty case are checked here.
            var withLines = EdenHost.Scalar("INSERT INTO mg_zam_obce (status) VALUES (0) RETURNING id");
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, ilosc) VALUES (:z, 2)", "z", withLines);
            var empty = EdenHost.Scalar("INSERT INTO mg_zam_obce (status) VALUES (0) RETURNING id");
            var panel = M1Shipped.Open("edenor02del", "OR02");

            EdenPanels.SelectRow(panel, "id", withLines);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Contains("Wykasuj najpierw pozycje zamówienia", Dialogs);
            Assert.Equal(1L, Count("mg_zam_obce", withLines));

            EdenPanels.SelectRow(panel, "id", empty);
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Equal(0L, Count("mg_zam_obce", empty));
            panel.MyForm.Dispose();
        }

        /// <summary>Begins editing the panel's row, runs the column's routines with the values set between them and returns the fields read (the edit cancelled).</summary>
        private static string Edit(Eden.Src.Gui.Controls.MyControlPanel panel, object id, string column, int before, int after, object[] values, params string[] read)
        {
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", id);
            // The body runs with "OK" as the answer to any dialog the routines raise, and the
            // string the body returns is passed back.
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // The routine numbered before runs first, then the values are written, then the
                // routine numbered after. The tests below use 1 and 2 for the currency fields, 3
                // for the contractor and 4 for the scan.
                controller.RunAlgorCv(before, column);
                // values holds name/value pairs: even indices are column names and odd ones are
                // their values, so its length must be even. For example, { "nr_tabeli", (short)2 }
                // sets nr_tabeli to 2.
                for (var i = 0; i < values.Length; i += 2)
                    controller.SetCellValue((string)values[i], values[i + 1]);
                controller.RunAlgorCv(after, column);
                // Each field is formatted in the invariant culture and the fields are joined by
                // spaces. A null field becomes an empty string, which is why three fields with the
                // last one cleared read "0 0 ".
                var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(controller.GetCellValue(f), System.Globalization.CultureInfo.InvariantCulture)));
                // The edit is cancelled, so each later Edit call starts again from the stored row
                // with its seeded values.
                controller.CancelEdit();
                return text;
            }, "OK");
        }

        [Fact]
        public void Or01CurrencyFieldsLookUpTheTablesRateAndClearItWhenTheCurrencyOrDateChanges()
        {
            EdenHost.Connect();
            var euro = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            // EUR has two rates: table 2 on 3 November at 4.2731 and table 3 on 4 November at
            // 4.3000.
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:e, '2026-11-03', 2, 4.2731), (:e, '2026-11-04', 3, 4.3000)", "e", euro);
            var order = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status, id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (0, :e, '2026-11-03', 1, 4.1) RETURNING id", "e", euro);
            var panel = M1Shipped.Open("edenor01cur", "OR01");
            EdenHost.Dialogs.Clear();

            // The table becomes 2 while the date stays 3 November, which matches the 4.2731 row in
            // place of the stored 4.1.
            var looked = Edit(panel, order, "nr_tabeli", 1, 2, new object[] { "nr_tabeli", (short)2 }, "kurs");
            // Moving the date clears both the rate and the table, which read back as "0 0".
            var dated = Edit(panel, order, "data_kurs", 1, 2, new object[] { "data_kurs", new DateTime(2026, 11, 4) }, "kurs", "nr_tabeli");
            // With a different currency id, the rate and table become 0 and data_kurs becomes
            // null, giving the empty last field of "0 0 ".
            var other = Edit(panel, order, "id_ks_waluta", 1, 2, new object[] { "id_ks_waluta", 77L }, "kurs", "nr_tabeli", "data_kurs");

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(4.2731m, decimal.Parse(looked, System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal("0 0", dated);
            Assert.Equal("0 0 ", other);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01TableWithoutARateTakesTheNewestRateOfTable1()
        {
            EdenHost.Connect();
            var euro = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:e, '2026-10-29', 1, 4.2200), (:e, '2026-10-30', 1, 4.2500)", "e", euro);
            var order = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status, id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (0, :e, '2026-11-03', 2, 4.1) RETURNING id", "e", euro);
            var panel = M1Shipped.Open("edenor01tab1", "OR01");

            // Table 5 holds no rate of 3 November: the newest rate of table 1 replaces the old 4.1.
            var fallen = Edit(panel, order, "nr_tabeli", 1, 2, new object[] { "nr_tabeli", (short)5 }, "kurs");

            // 4.25 is the 30 October rate, the later of the two table 1 rates, rather than 4.22.
            Assert.Equal(4.25m, decimal.Parse(fallen, System.Globalization.CultureInfo.InvariantCulture));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01ContractorBlockedForBookkeepingIsClearedWithAMessage()
        {
            EdenHost.Connect();
            // The contractor has blokada_ksi set, and its kontr_perso row with code "K" is the
            // person the edit assigns to the order.
            var blocked = EdenHost.Scalar("INSERT INTO kontr (skrot, blokada_ksi) VALUES ('ZABLOK', true) RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", blocked);
            var order = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status, zlepr) VALUES (0, 'K') RETURNING id");
            var panel = M1Shipped.Open("edenor01kon", "OR01");
            EdenHost.Dialogs.Clear();

            // Routine 3 runs after id_kontr_perso is set. The expected result is a message naming
            // the contractor's short name and the field cleared, which reads back as "".
            var contractor = Edit(panel, order, "id_kontr_perso", 1, 3, new object[] { "id_kontr_perso", Convert.ToInt64(person) }, "id_kontr_perso");

            Assert.Contains("ZABLOK", Dialogs);
            Assert.Contains("jest zablokowany do księgowania", Dialogs);
            Assert.Equal("", contractor);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02ReceiverIsReadFromAScannedStaffBadgeAndOtherCodesAreRefused()
        {
            EdenHost.Connect();
            // The contract carries RCP number 5171, which is what the badge encodes. The read-back
            // value is surname, first name and nr_prac 0042.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Nowak', 'Jan', '0042') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, nr_rcp) VALUES (:p, '2020-01-01', '5171')", "p", person);
            var order = EdenHost.Scalar("INSERT INTO mg_zam_obce (status) VALUES (0) RETURNING id");
            var panel = M1Shipped.Open("edenor02odb", "OR02");
            // A scan reaches the field of the form the user works in (routine 4 runs on the active form only).
            panel.MyForm.MyActive = true;
            Func<string, string> scan = code =>
            {
                // The scanned code reaches the routine as the BarCode variable. Edit then runs
                // routine 4 with no values set.
                panel.ControlPanelController.Algor.DodajZmienna("BarCode", code);
                return Edit(panel, order, "os_odbierajaca", 1, 4, new object[0], "os_odbierajaca");
            };
            EdenHost.Dialogs.Clear();

            // A plain numeric code without the dollar signs is refused with a message and leaves
            // the field empty.
            var other = scan("5901234123457");
            // The refusal text is kept before clearing, because the badge scan that follows must
            // raise no dialog.
            var refused = Dialogs;
            EdenHost.Dialogs.Clear();
            // Wrapped in "$", the code is the contract's RCP number 5171, so it fills
            // os_odbierajaca with the employee.
            var badge = scan("$5171$");

            Assert.Contains("To nie jest kod pracownika !", refused);
            Assert.Equal("", other);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("Nowak Jan 0042", badge);
            panel.MyForm.Dispose();
        }
    }
}
