/*
 * Tests three bank routines directly: PKOBPIMP's payer match, SAVEPOZ's saving of a statement
 * entry, and EXPBRE's transfer export through ZR05. LogIn creates a user in branch 1 and a company
 * row with the given idfirm. Payer builds a contractor, his kontr_perso row of kind K and an
 * account. MatchPayer runs algorithm 60 of PKOBPIMP on a runtime primed with the line's account,
 * fields and an empty entry. While the algorithm runs, a timer answers any modal dialog: it
 * records its title, labels and list items in EdenHost.Dialogs, then either picks the item that
 * contains pick or closes the dialog.
 */
using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 005: the statement imports' payer match and entry save, and EXPBRE's transfer file by the transfers panel's shipped export.</summary>
    [Collection("Eden")]
    public class BankRenmeVexTests
    {
        private static void LogIn(string login, string idfirm)
        {
            EdenHost.Connect();
            // The user's password is passed again to EdenHost.LogIn below.
            EdenHost.AddUser(login, "Olga Przelewowa", "Bre#2026przelew");
            // The user works in branch 1, whose transfers the export takes (where_oddzial).
            EdenHost.Execute("UPDATE iksys.users SET oddzial = 1 WHERE user_name = :l", "l", login);
            // The name lines, street with number, and postcode with town of this row are expected
            // back as the ordering party in EXPBRE's file line.
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, nazwa_linia_2, ulica, numer, kodpo, poczta, idfirm, workstation_count) " +
                "VALUES ('Zakłady Chemiczne', 'Oddział Płatności', 'ul. Kwasowa', '3', '40-001', 'Katowice', :idfirm, 1)", "idfirm", idfirm);
            // Cleared so that a failed login reports only its own messages.
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Bre#2026przelew"), string.Join(" | ", EdenHost.Dialogs));
        }

        /// <summary>A contractor's kontr_perso row with a bank account (bank2, bank3) in use.</summary>
        private static long Payer(string skrot, string nr, string bank2, string bank3)
        {
            // skrot fills both skrot and nazwa1 through the repeated :s parameter.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nr_kontr, nazwa1) VALUES (:s, :n, :s) RETURNING id", "s", skrot, "n", nr);
            var kp = Convert.ToInt64(EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr));
            // bank1 is always 61, the value MatchPayer gives b1, so only bank2 and bank3 decide
            // which payer fits.
            EdenHost.Execute("INSERT INTO ks_rach_bank (bank1, bank2, bank3, id_kontr_perso, zlepr, aktyw) VALUES ('61', :b2, :b3, :kp, 'K', false)",
                "b2", bank2, "b3", bank3, "kp", kp);
            return kp;
        }

        /// <summary>
        /// PKOBPIMP's payer match (A60) for a statement line from account b2 b3, as the import
        /// runs it per line: the line's fields (tab) and the entry being built (TPoz). The picker
        /// that opens where several payers fit is answered with the item holding pick.
        /// </summary>
        private static object[] MatchPayer(string b2, string b3, string pick = null)
        {
            // The owner form of module KS is the context the runtime runs the algorithm in; it is
            // disposed only after the run.
            var owner = new MyForm("Moduł KS|:modul;KS", null, "MMKS");
            var runtime = EdenHost.Runtime(owner);
            runtime.SetVariableValue("b1", "61");
            runtime.SetVariableValue("b2", b2);
            runtime.SetVariableValue("b3", b3);
            // Slot 5 holds the amount and slot 7 the document number; both are expected in the
            // picker's prompt as "Przelew na kwotę:250" and "za: FV/12/2026".
            runtime.SetVariableValue("tab", new object[] { "", "", "", "", "", 250.00m, "", "FV/12/2026" });
            // Thirty-seven empty slots for the entry; the asserts read the payer's kontr_perso id
            // from slot 2 and the kind from slot 35.
            runtime.SetVariableValue("TPoz", new object[37]);
            // Starts at 0; a found payer is expected to leave 1.
            runtime.SetVariableValue("kontrahent", 0);
            // A WinForms Timer ticks through the UI thread's message loop, so it still fires while
            // a modal dialog's own loop runs inside RunAlgor; at 100 ms it handles a dialog soon
            // after it opens.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because closing a form removes it
                    // from Application.OpenForms during the loop.
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                    {
                        // The first combo found in All's depth-first order is taken as the
                        // picker's list.
                        var combo = All(form).OfType<System.Windows.Forms.ComboBox>().FirstOrDefault();
                        EdenHost.Dialogs.Add(form.Text + ": " + string.Join(" ", All(form).OfType<System.Windows.Forms.Label>().Select(l => l.Text)) +
                            (combo == null ? "" : " [" + string.Join("; ", combo.Items.Cast<object>().Select(combo.GetItemText)) + "]"));
                        if (combo != null && pick != null)
                        {
                            // If no item contains pick, FindIndex gives -1, which clears the
                            // selection.
                            combo.SelectedIndex = combo.Items.Cast<object>().Select(combo.GetItemText).ToList().FindIndex(t => t.Contains(pick));
                            // Setting DialogResult on a modal form closes it with that result.
                            form.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            // With no pick, or no list, the dialog is closed without a choice.
                            form.Close();
                        }
                    }
                };
                timer.Start();
                runtime.RunAlgor("PKOBPIMP", 60);
            }
            owner.Dispose();
            // Slot 0 of the result is the entry array, slot 1 the routine's kontrahent value.
            return new object[] { runtime.GetVariableValue("TPoz"), runtime.GetVariableValue("kontrahent") };
        }

        /// <summary>
        /// Yields every descendant control in depth-first order, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void PkobpimpTakesTheOnePayerWhoseAccountFitsTheStatementLine()
        {
            LogIn("edenpko1", "TST");
            var kp = Payer("JEDYNY", "K-1", "10201026", "0000000000000001");
            // A second payer with the same bank2 but another bank3, so only an exact account match
            // picks the first.
            Payer("INNY", "K-2", "10201026", "0000000000000002");

            var result = MatchPayer("10201026", "0000000000000001");

            // A single fitting payer must be taken without any dialog.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var poz = (object[])result[0];
            Assert.Equal(kp, Convert.ToInt64(poz[2]));
            Assert.Equal("K", poz[35].ToString());
            Assert.Equal(1, Convert.ToInt32(result[1]));
        }

        [Fact]
        public void PkobpimpAsksWhichPayerWhereSeveralShareTheAccount()
        {
            LogIn("edenpko2", "TST");
            // Both payers share the same account, which makes the routine offer a choice.
            Payer("PIERWSZY", "K-3", "11402004", "0000000000000003");
            var kp = Payer("DRUGI", "K-4", "11402004", "0000000000000003");
            EdenHost.Dialogs.Clear();

            var result = MatchPayer("11402004", "0000000000000003", "DRUGI");

            // The picker's text is checked for the amount, the document and both contractors with
            // their numbers.
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wybierz płatnika: Przelew na kwotę:250") && d.Contains("za: FV/12/2026")
                && d.Contains("Kontrahent: PIERWSZY Numer: K-3") && d.Contains("Kontrahent: DRUGI Numer: K-4"));
            var poz = (object[])result[0];
            Assert.Equal(kp, Convert.ToInt64(poz[2]));
            Assert.Equal(1, Convert.ToInt32(result[1]));
        }

        [Fact]
        public void SavepozWritesTheStatementEntryAndStartsTheNextOne()
        {
            LogIn("edenpoz", "TST");
            var kp = Payer("WPLATA", "K-5", "10501445", "0000000000000005");
            var poz = new object[37];
            // The slots map to columns as the assertion reads them: 1 id_ks_bank_temp, 2
            // id_kontr_perso, 3 mc, 4 rok, 6 konto, 7 pozrap, 8 pozyc, 12 ndowo, 13 kwota, 14
            // nr_dowodu, 15 opis, 16 d_dowodu, 35 zlepr, 36 ksiegi.
            poz[1] = 41L; poz[2] = kp; poz[3] = 3; poz[4] = 2026; poz[6] = "131-1"; poz[7] = 1; poz[8] = 1; poz[12] = 7;
            poz[13] = 250.00m; poz[14] = "FV/12/2026"; poz[15] = "Zapłata za FV/12/2026"; poz[16] = new DateTime(2026, 3, 16); poz[35] = "K"; poz[36] = 0;
            var owner = new MyForm("Moduł KS|:modul;KS", null, "MMKS");
            var runtime = EdenHost.Runtime(owner);
            runtime.SetVariableValue("TPoz", poz);

            EdenHost.RunAlgor(runtime, "SAVEPOZ", 0);
            owner.Dispose();

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The saved row is found by the payer's kontr_perso id; d_ksieg is not set in the
            // entry and is expected to be today's date.
            Assert.Equal("41|" + kp + "|3|2026|131-1|1|1|7|250.00|FV/12/2026|Zapłata za FV/12/2026|2026-03-16|K|0|" + DateTime.Today.ToString("yyyy-MM-dd"), EdenHost.Scalar(
                "SELECT concat_ws('|', id_ks_bank_temp, id_kontr_perso, mc, rok, konto, pozrap, pozyc, ndowo, kwota, nr_dowodu, opis, d_dowodu, zlepr, ksiegi, d_ksieg) FROM ks_bank_poz_temp WHERE id_kontr_perso = :kp",
                "kp", kp));
            // After saving, every slot of TPoz must be null or DBNull, so the next entry starts
            // empty.
            Assert.All((object[])runtime.GetVariableValue("TPoz"), v => Assert.True(v == null || v is DBNull));
        }

        [Fact]
        public void ExpbreMergesAPayeesTransfersIntoOneLineOfTheBankFileAndMarksThemSent()
        {
            LogIn("edenbre", "CHM");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('BRE', 'mBank', '49', '10201026', '0000042270201111') RETURNING id");
            var dir = Path.Combine(Path.GetTempPath(), "eden-bre-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            // plik holds only the extension; the file name comes from ZR05's tool strip, so the
            // file becomes bre0316.txt in this folder.
            EdenHost.Execute("INSERT INTO ks_export (id_sl_bank, algor, plik, path) VALUES (:b, 'EXPBRE', '.txt', :d)", "b", bank, "d", dir);
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nazwa2, ulica, kod, miejsce, nip, nr_kontr) VALUES ('HURT', 'Hurtownia Zbyt', 'Sp. z o.o.', 'ul. Długa 5', '00-950', 'Warszawa', '5250001122', 'K-7') RETURNING id");
            var kp = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var rach = EdenHost.Scalar("INSERT INTO ks_rach_bank (bank1, bank2, bank3) VALUES ('61', '10901014', '0000071219812874') RETURNING id");
            // Both transfers have number 1, the same payee, status '1' and branch 1; 100.50 plus
            // 20.25 is 120.75, written as 12075 grosze in the file.
            EdenHost.Execute("INSERT INTO ks_przelew (id_sl_bank, id_rach_bank, nr_przelewu, kwota, status, opis, d_przelewu, zlepr, id_kontr_perso, nr_dowodu, lp_fak, oddzial) VALUES " +
                "(:b, :r, 1, 100.50, '1', 'Zapłata', '2026-03-16', 'K', :kp, 'FV/1', 2, 1), (:b, :r, 1, 20.25, '1', 'Zapłata', '2026-03-16', 'K', :kp, 'FV/2', 2, 1)",
                "b", bank, "r", rach, "kp", kp);

            // The transfers' export of the shipped panel ZR05 for the date and file name on its tool strip.
            var panel = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKZR05", "ZR05");
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_data_p").Text = "2026-03-16";
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "ZR05_plik_p").Text = "bre0316";
            BankRenmeVexBankRoutinesTests.Click(panel, "TBZR05EXPORT");
            panel.MyForm.Dispose();

            var file = dir + "bre0316.txt";
            Assert.True(File.Exists(file), string.Join(" | ", EdenHost.Dialogs));
            // The file is read as ISO-8859-2 (code page 28592) so the Polish letters compare.
            var lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding(28592));
            // One line for transfer 1's two invoices: date, amount in grosze, the banks' numbers and
            // accounts, firm and payee (Latin-2, the file's encoding 4), title with both invoices.
            Assert.Equal(new[] { "110,20260316,12075,10201026,0,\"49102010260000042270201111\",\"61109010140000071219812874\"," +
                "\"Zakłady Chemiczne|Oddział Płatności|ul. Kwasowa 3|40-001 Katowice\",\"Hurtownia Zbyt|ul. Długa 5|00-950 Warszawa|\"," +
                "0,10901014,\"2 K-7 F-RAFV/1,FV/2,|||\",\"\",\"\",\"51\"" }, BankRenmeVexBankRoutinesTests.InvoicesInOrder(lines, ","));
            // The merge of the two transfers is reported with their total 120.75.
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Połączono przelewy HURT na kwotę: 120.75"));
            // Both merged transfers must move from status '1' to '2'.
            Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ks_przelew WHERE id_sl_bank = :b AND status = '2'", "b", bank)));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ExpbreOfTwoBanksWritesEachTransferOnceAndMarksItSent()
        {
            // Logs in under firm CHM, the same idfirm as the other EXPBRE test.
            LogIn("edenbre2", "CHM");

            // Each bank's run reads the transfers of both: each is written to one file once, then marked sent.
            Assert.Equal("FV/1 x1 FV/2 x1, status 2 2", BankRenmeVexExportTests.ExportTwoBanks("EXPBRE"));
        }
    }
}
