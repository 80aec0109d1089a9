/*
 * Checks end to end that a line of an MT940 statement gets its payer from an account the user
 * typed on the contractor's bank accounts spec, not one inserted by SQL. The test creates a
 * contractor and reads back his kontr_perso row of kind K as the expected payer. It types the
 * account on the contractor panel, then sets up a bank with an MT940IMP routine pointing at a
 * fresh temp folder, writes the statement there and runs BF01's import. The finally block disposes
 * the contractor panel and deletes the folder whether or not the asserts pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An MT940 statement's line finds its payer by the account entered for him under Kontrahenci → Rachunki bankowe (113_bank_mt940.sql).</summary>
    [Collection("Eden")]
    public class BankRenmeVexMt940PayerAccountTests
    {
        [Fact]
        public void AStatementLineFindsThePayerByTheAccountEnteredUnderHisContractor()
        {
            F1AlgorTests.LogIn();
            var contractor = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nazwa1) VALUES ('000133', 'PLATNIK133', 'Płatnik 133')");
            // Only kontr is inserted here; the test relies on a kontr_perso row of kind K existing
            // for the new contractor, and that id is what the imported line must carry.
            var payer = EdenHost.Scalar("SELECT id FROM kontr_perso WHERE id_kontr = :k AND kp = 'K'", "k", contractor);
            // The folder is unique per run and ends in a slash, because the file path below is
            // built as dir + "wyciag.sta" and the same dir is stored as the routine's path.
            var dir = Path.Combine(Path.GetTempPath(), "eden-mt940-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            var contractors = F1AlgorTests.OpenPanel("MMF1KS01", "KS01");
            try
            {
                var accounts = M1Shipped.Spec(contractors, contractor, "F1KS01RB", "KSRACHBANKKONTR");
                // The three parts join to the 26 digits that the :86: field's ~21 subfield writes
                // as spaced groups, so the match has to succeed despite that spacing.
                W1NewItemRegisterTests.AddTyped(accounts, "bank1", "86", "bank2", "10901014", "bank3", "0000071219812133");
                // Any message raised while adding the account fails here, with the messages
                // listed.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

                // bank1, bank2 and bank3 of this row join to the account after PL in the file's
                // :25: field, so the statement is of this bank's own account.
                var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('B133', 'Bank', '80', '10201026', '0000042270201333')");
                EdenHost.Execute("INSERT INTO ks_import (id_sl_bank, algor, path, plik) VALUES (:b, 'MT940IMP', :d, 'wyciag.sta')", "b", bank, "d", dir);
                File.WriteAllLines(dir + "wyciag.sta", new[]
                {
                    ":20:ST260318", ":25:/PL80102010260000042270201333", ":28C:00133/001", ":60F:C260318PLN100,00",
                    ":61:2603180318C70,00NTRFNONREF//C1", ":86:~20Zapłata FV/133~2186 1090 1014 0000 0712 1981 2133~22PLATNIK133",
                    ":62F:C260318PLN170,00", "-",
                }, Encoding.GetEncoding(28592));
                // The module form is opened first because the kinds BP and BW below take their
                // year and books from its view.
                var statements = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
                EdenHost.Execute("INSERT INTO sl_sd (sd, rok, ksiegi, koszty) VALUES ('BP', :r, :k, false), ('BW', :r, :k, true)",
                    "r", Convert.ToInt16(statements.MyForm.ReadView(":rok")), "k", Convert.ToInt16(statements.MyForm.ReadView(":ksiegi")));
                ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(statements, "BF01_id_sl_bank")).ComboBox.SelectedValue = bank;
                // Cleared so that the assertion after the import sees only the import's messages.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(statements, "TBBF01IMPORT", "OK", "OK");
                statements.MyForm.Dispose();

                Assert.True(EdenHost.Dialogs.Any(d => d.Contains("Import wyciągów zakończony")), string.Join(" | ", EdenHost.Dialogs));
                // The expected value is payer|K|70.00, where 70.00 comes from the C70,00 amount of
                // the :61: line with its comma read as the decimal sign.
                Assert.Equal(payer + "|K|70.00", EdenHost.Scalar("SELECT p.id_kontr_perso || '|' || p.zlepr || '|' || p.kwota FROM ks_bank_poz_temp p " +
                    "JOIN ks_bank_temp t ON p.id_ks_bank_temp = t.id WHERE t.id_sl_bank = :b", "b", bank));
            }
            finally
            {
                contractors.MyForm.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
