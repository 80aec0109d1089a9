/*
 * These tests run server-side jobs through their shipped items and check the rows they write. The
 * jobs are an MT940 statement import (one that succeeds and one refused for the wrong account),
 * posting a document to turnover and taking it back, numbering an employee, opening next year's
 * leave, and filling a payroll list. The MT940 tests share one path: LogIn, then Mt940Bank sets up
 * a bank whose import definition points at a fresh folder, the test writes the file there, and
 * Import drives the import tab. Several tests reset module P1's open month, so they depend on the
 * shared database state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Jobs whose work is a server function written from its callers, each run from its shipped item.</summary>
    [Collection("Eden")]
    public class ServerFunctionTests
    {
        private static void LogIn(string login)
        {
            EdenHost.Connect();
            // ON CONFLICT (user_name) needs a unique index on user_name; with it, a rerun with the
            // same login leaves the existing row in place instead of failing.
            EdenHost.Execute("INSERT INTO iksys.users (user_name, real_name, is_service, haslo_data_zmiany) VALUES (:l, 'Olga Wyciągowa', true, now()) ON CONFLICT (user_name) DO NOTHING", "l", login);
            EdenHost.LogInNewUser(login, "Olga Wyciągowa", "Bank#2026wyciag", "Zakłady Chemiczne", "Katowice", "TST", 1);
        }

        /// <summary>The bank account 49 1020 1026 0000 0422 7020 1111 imported by MT940IMP from the file in a new folder (Latin-2).</summary>
        private static long Mt940Bank(out string dir)
        {
            // The folder name is made unique with a Guid, and a trailing "/" is added because the
            // import definition stores the folder and the file name separately and the tests join
            // them as dir + "wyciag.sta".
            dir = Path.Combine(Path.GetTempPath(), "eden-mt940-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            // bank1, bank2 and bank3 joined give 49102010260000042270201111, the account the
            // refusal message quotes for this bank.
            var bank = Convert.ToInt64(EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('AMT', 'MT940', '49', '10201026', '0000042270201111') RETURNING id"));
            EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor, path, plik, kodowanie) VALUES (:b, 'MT940IMP', :d, 'wyciag.sta', 4)", "b", bank, "d", dir);
            return bank;
        }

        /// <summary>
        /// The period is set to March 2026 in books 3 to match the sl_sd rows and the statement
        /// dates. The bank is then chosen in the toolbar combo, and the import item is clicked with
        /// both message boxes answered OK.
        /// </summary>
        private static void Import(long bank)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            panel.MyForm.SaveView(":rok", (short)2026);
            panel.MyForm.SaveView(":mc", (short)3);
            panel.MyForm.SaveView(":rokKal", (short)2026);
            panel.MyForm.SaveView(":mcKal", (short)3);
            panel.MyForm.SaveView(":ksiegi", 3);
            var combo = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "BF01_id_sl_bank");
            combo.ComboBox.SelectedValue = bank;
            // Clearing here leaves only the import's own messages for the assertions.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBBF01IMPORT", "OK", "OK");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Mt940ImportBooksEachStatementWithItsLines()
        {
            LogIn("edenmt940");
            var bank = Mt940Bank(out var dir);
            // The year's document kinds in books 3 (no other test's).
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', 2026, 3, false) RETURNING id");
            EdenHost.Execute("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BW', 2026, 3, true)");
            var kp = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot) VALUES ('HURT') RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id");
            // The account 61 10901014 0000071219812876 is also what the first :86: carries in
            // subfields ~30 and ~31. That is how the first line gets this kontr_perso and its
            // zlepr 'K', while the other lines stay blank.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', '10901014', '0000071219812876', :kp, 'K', false)", "kp", kp);
            // The year's last BP number so far is 10 (statement 11 posted).
            var posted = EdenHost.Scalar("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok) VALUES (:b, 11, 2026) RETURNING id", "b", bank);
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, id_sl_sd, ndowo, rok) VALUES (:w, :bp, 10, 2026)", "w", posted, "bp", bp);
            // There are two statements, each ending with "-". The first runs 1000.00 + 250.10 -
            // 0.95 - 40.00 = 1209.15, and the second runs 1209.15 + 500.00 - 9.15 = 1700.00. These
            // closing :62F: balances are the kwota values asserted below. The file is written in
            // code page 28592 (ISO-8859-2).
            File.WriteAllLines(dir + "wyciag.sta", new[]
            {
                ":20:ST260316", ":25:/PL49102010260000042270201111", ":28C:00012/001", ":60F:C260316PLN1000,00",
                ":61:2603160316C250,10NTRFNONREF//A1", ":86:020~00VE02~20Zapłata FV/12/2026~3010901014~310000071219812876", "~32Hurtownia Zbyt~38PL61109010140000071219812876",
                ":61:2603160316D0,95NCHGNONREF//A2", ":86:Prowizja za przelew",
                ":61:2603160316D40,00NTRFNONREF//A3", ":86:Przelew do US",
                ":62F:C260316PLN1209,15", "-",
                ":20:ST260317", ":25:/PL49102010260000042270201111", ":28C:00013/001", ":60F:C260316PLN1209,15",
                ":61:2603170317C500,00NTRFNONREF//B1", ":86:Wpłata gotówki",
                ":61:2603170317D9,15NTRFNONREF//B2", ":86:Opłata",
                ":62F:C260317PLN1700,00", "-",
            }, Encoding.GetEncoding(28592));

            Import(bank);

            // There are 2 statements with 3 + 2 = 5 :61: lines.
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Wczytano wyciągów: 2, pozycji: 5")), string.Join(" | ", EdenHost.Dialogs));
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Import wyciągów zakończony")), string.Join(" | ", EdenHost.Dialogs));
            // data_od matches each :60F: date and data_do each :62F: date. That is why the second
            // statement reads from 2026-03-16 to 2026-03-17.
            Assert.Equal("12|2026-03-16|2026-03-16|1209.15|2026|3; 13|2026-03-16|2026-03-17|1700.00|2026|3", EdenHost.Scalar(
                "SELECT string_agg(concat_ws('|', nr_rap, data_od, data_do, kwota, rok, mc), '; ' ORDER BY nr_rap) FROM ks_bank_temp WHERE id_sl_bank = :b", "b", bank));
            // Credits as BP numbered on from 10, debits as BW from 1; the payer found by the account in :86:.
            Assert.Equal("12|1|16|t|11|250.10|Zapłata FV/12/2026|t|K; " +
                "12|2|16|f|1|0.95|Prowizja za przelew|f|; 12|3|16|f|2|40.00|Przelew do US|f|; " +
                "13|1|17|t|12|500.00|Wpłata gotówki|f|; 13|2|17|f|3|9.15|Opłata|f|",
                EdenHost.Scalar("SELECT string_agg(concat_ws('|', t.nr_rap, p.pozrap, p.dz_op, p.id_sl_sd = :bp, p.ndowo, p.kwota, p.opis, coalesce(p.id_kontr_perso = :kp, false), " +
                "coalesce(p.zlepr, '')), '; ' ORDER BY t.nr_rap, p.pozrap) FROM ks_bank_poz_temp p JOIN ks_bank_temp t ON p.id_ks_bank_temp = t.id WHERE t.id_sl_bank = :b",
                "b", bank, "bp", bp, "kp", kp));
            // After a successful import, ks_bank_txt holds no rows for this bank.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_bank_txt WHERE id_sl_bank = :b", "b", bank)));
        }

        [Fact]
        public void Mt940ImportRefusesAnotherAccountsStatement()
        {
            LogIn("edenmt940b");
            var bank = Mt940Bank(out var dir);
            File.WriteAllLines(dir + "wyciag.sta", new[]
            {
                ":20:ST260316", ":25:/PL61109010140000071219812874", ":28C:00012/001", ":60F:C260316PLN1000,00",
                ":61:2603160316C250,10NTRFNONREF//A1", ":86:Zapłata", ":62F:C260316PLN1250,10", "-",
            }, Encoding.GetEncoding(28592));

            Import(bank);

            // The :25: account in the file differs from bank1 + bank2 + bank3, so the message
            // names both accounts and ks_bank_temp gets nothing.
            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Plik dotyczy rachunku /PL61109010140000071219812874, nie rachunku banku 49102010260000042270201111. Wyciągów nie wczytano.")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_bank_temp WHERE id_sl_bank = :b", "b", bank)));
        }
            [Fact]
        public void Kr01dekPostsTheChosenDocumentToTheTurnoverStatement()
        {
            LogIn("edenzszf1");
            var doc = EdenHost.Scalar("INSERT INTO ks_velsavik (rok, mc, rok_kal, mc_kal, ksiegi, nr_dowodu, status) VALUES (1997, 4, 1997, 5, 1, 'PK/4', 1) RETURNING id");
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, rok, ksiegi, konto, kwota) VALUES " +
                "(:d, 1, 1, 1997, 1, '9970-01', 120.00), (:d, 2, 2, 1997, 1, '9971', 120.00), (:d, 3, 3, 1997, 1, '9970-01', 30.00), (:d, 4, 4, 1997, 1, '9971', 30.00)", "d", doc);
            var panel = EdenPanels.OpenModuleTab("MMMODF1", "MMF1KR01", "KR01");
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "KR01DEK", 2);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Filtering on year 1997 and accounts 997% limits the check to this document's
            // accounts.
            const string turnover = "SELECT string_agg(concat_ws('|', z.konto, z.ksiegi, m.rodz, m.mc, m.rok_kal, m.mc_kal, m.wn, m.ma), '; ' ORDER BY z.konto) " +
                "FROM ks_zsz z JOIN ks_zsz_m m ON m.id_ks_zsz = z.id WHERE z.rok = 1997 AND z.konto LIKE '997%'";
            Assert.Equal("9970-01|1|M|4|1997|5|150.00|0.00; 9971|1|M|4|1997|5|0.00|150.00", EdenHost.Scalar(turnover));
            // Taken back before the document is changed (routine 1), the month's turnover is nil again.
            EdenPanels.RunAlgor(panel, "KR01DEK", 1);
            // Taking the document back leaves the turnover rows in place with wn and ma at 0.00;
            // it does not delete them.
            Assert.Equal("9970-01|1|M|4|1997|5|0.00|0.00; 9971|1|M|4|1997|5|0.00|0.00", EdenHost.Scalar(turnover));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhr01zGivesAnEmployeeWithoutANumberTheNextFreeOne()
        {
            EdenHost.Connect();
            // The highest number so far (prefix N-, eight digits).
            EdenHost.Execute("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('N-99990041', 'Zięba', 'Adam', 'P')");
            var ewa = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Bąk', 'Ewa', 'P') RETURNING id");
            var panel = P1PanelTests.OpenPanel("edennrp1", "HR01N", "id, nr_prac, nazwisko, zlec", "ka_perso", "nr_prac", "id", "nr_prac", "zlec");
            EdenPanels.SelectRow(panel, "id", ewa);
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "BHR01Z", 0, "Yes", "OK");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("został dopisany do zleceniobiorców")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("N-99990042|P", EdenHost.Scalar("SELECT nr_prac || '|' || zlec FROM ka_perso WHERE id = :id", "id", ewa));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Bhf01OpensTheNextYearsLeaveWithLastYearsRemainder()
        {
            EdenHost.Connect();
            // Deleting before inserting leaves this as the only P1 row, so the open month is June
            // 2026 whatever other tests set.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var osoba = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('BO-1', 'Urlopowa', 'Ewa', 'P') RETURNING id");
            var um = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:p) RETURNING id", "p", osoba);
            // This second contract ends on 2026-06-30. The assertion admits only rows of the first
            // contract, so this one gets no 2027 leave.
            var ended = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_end) VALUES (:p, '2026-06-30') RETURNING id", "p", osoba);
            // 2026: 4 days carried, 26 due, 10 days (83 h 30 min) used, 1 day given back.
            EdenHost.Execute("INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, rok_w, dni_robocz, godz_robocz, min_robocz) VALUES " +
                "(:u, 'BOU', 'Z', 2026, 4, 32, 0), (:u, 'BOU', 'N', 2026, 26, 208, 0), (:u, 'BOU', 'W', 2026, 10, 83, 30), (:u, 'BOU', 'K', 2026, 1, 8, 0), " +
                "(:e, 'BOU', 'N', 2026, 13, 104, 0)", "u", um, "e", ended);
            var panel = P1PanelTests.OpenPanel("edenbop1", "HF01BO", "id, id_ka_perso", "ka_umowy", "id", "id", "id_ka_perso");
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "BHF01", 0, "Yes", "OK");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Wykonano BO urlopów na rok 2027")), string.Join(" | ", EdenHost.Dialogs));
            const string opened = "SELECT string_agg(concat_ws('|', id_ka_umowy = :u, kuide, rodzaj, dni_robocz, godz_robocz, min_robocz), '; ' ORDER BY rodzaj DESC) " +
                "FROM ka_urlopy WHERE rok_w = 2027 AND id_ka_umowy IN (:u, :e)";
            // The new carried-over row adds carried and returned days and subtracts used days: 4 +
            // 26 - 10 + 1 = 21 days and 32 + 208 - 83:30 + 8 = 164 h 30 min. Due leave of 26 days
            // and 208 h is copied as is. ORDER BY rodzaj DESC lists Z before N.
            Assert.Equal("t|BOU|Z|21|164|30; t|BOU|N|26|208|0", EdenHost.Scalar(opened, "u", um, "e", ended));
            // Run again, the year is opened anew, not twice.
            EdenPanels.RunAlgor(panel, "BHF01", 0, "Yes", "OK");
            // A second run gives the same two rows, so rows already opened for 2027 are replaced
            // rather than added to.
            Assert.Equal("t|BOU|Z|21|164|30; t|BOU|N|26|208|0", EdenHost.Scalar(opened, "u", um, "e", ended));
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Bpn02skPutsTheDepartmentsRunningContractsOnThePayrollList()
        {
            EdenHost.Connect();
            // The payroll's open month June 2026.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            var lista = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (9906, false) RETURNING id");
            EdenHost.Execute("WITH s AS (INSERT INTO ka_slownik (kods) VALUES ('DZIAŁ') RETURNING id) INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) SELECT id, 'KMP', 'Kompletacja' FROM s");
            var osoba = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('KMP-1', 'Listowa', 'Ewa', 'P') RETURNING id");
            // Running in June 2026 in department KMP; one ended in May; one of another department.
            var um = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:p, '2025-01-01', 'KMP') RETURNING id", "p", osoba);
            // Of the three contracts, only the first is expected on the list. The second ended on
            // 31 May, before the open month, and the third belongs to department KMX.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end, dzial) VALUES (:p, '2025-01-01', '2026-05-31', 'KMP'), (:p, '2025-01-01', NULL, 'KMX')", "p", osoba);
            var master = P1PanelTests.OpenPanel("edenkomp1", "PN01KMP", "id, nr_listy, status", "pl_listy", "nr_listy", "id", "nr_listy", "status");
            EdenPanels.SelectRow(master, "id", lista);
            var par = new PanelParams
            {
                ObjectName = "PN02S", Tekst = "PN02S", Select = "id, id_pl_listy, id_ka_umowy, status_spec", From = "pl_listy_spec", Where = "", OrderBy = "id", Alias = "PN02S",
                Columns = new Dictionary<string, ColumnParams>(), ColumnList = new List<ColumnParams>(),
            };
            // The detail panel over pl_listy_spec is built in code with empty column collections.
            // It is linked to the master through SpecMasterPanel and added beside it, so the job
            // can read the list selected in the master.
            var panel = new MyControlPanel(par, (IEdenControl)master.Parent) { SpecMasterPanel = master };
            master.Parent.Controls.Add(panel);
            EdenHost.Dialogs.Clear();

            // Not all employees; those of a department: KMP.
            EdenPanels.RunAlgor(panel, "BPN02SK", 0, "No", "Yes", "KMP", "OK");

            Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Kompletacja zakończona")), string.Join(" | ", EdenHost.Dialogs));
            // One row is expected: the running KMP contract, with its person's first and last name
            // copied and status_spec false.
            Assert.Equal("t|Ewa|Listowa|f", EdenHost.Scalar("SELECT string_agg(concat_ws('|', id_ka_umowy = :u, imie, nazwisko, status_spec), '; ') FROM pl_listy_spec WHERE id_pl_listy = :l", "u", um, "l", lista));
            master.MyForm.Dispose();
            // P1PanelTests reads every payroll list: this one goes.
            EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "l", lista);
        }
    }
}
