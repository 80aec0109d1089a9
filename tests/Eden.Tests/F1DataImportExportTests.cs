/*
 * Both tests open panel KF10I for calendar March 2087 and seed a ks_excel_imp definition. They
 * choose that definition in the tool-strip combo by its id, then click a routine with scripted
 * answers to its dialogs. The first test checks which messages appear with no path set. The second
 * test writes into a temporary directory and checks the single file produced. Seeded rows are
 * deleted in finally, and the export test also deletes its directory.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's data import and export KF10I: the definition chosen on its tool strip run by EXCELIMP, the payments' export EXPRZGW, from the shipped tab.</summary>
    [Collection("Eden")]
    public class F1DataImportExportTests
    {
        /// <summary>
        /// The recorded dialogs are joined for use in assertion messages and text searches.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void ExcelimpRunsTheChosenDefinitionsRoutineAfterTheQuestion()
        {
            F1AlgorTests.LogIn();
            // The definition has a NULL path, which makes the routine stop with a message once it
            // runs.
            var def = F1AlgorTests.Id("INSERT INTO ks_excel_imp (opis, algorytm, path) VALUES ('Eksport transakcji 87', 'EXPRZGW', NULL)");
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KF10I", "KF10I", ":rokKal", (short)2087, ":mcKal", (short)3);
                ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KF10I_combo")).ComboBox.SelectedValue = def;

                // No: nothing runs.
                EdenPanels.Click(panel, "F1EXCELIMP", "No");
                // Answering No shows the question, and the absence of the path message proves the
                // routine did not run.
                Assert.True(Dialogs().Contains("Czy wykonać Eksport transakcji 87?") && !Dialogs().Contains("Brak deklaracji"), Dialogs());

                // Yes: the definition's routine EXPRZGW runs, and stops as its definition has no path.
                EdenHost.Dialogs.Clear();
                // The answers are consumed in order: Yes to the question, then OK to the message
                // the routine raises.
                EdenPanels.Click(panel, "F1EXCELIMP", "Yes", "OK");
                Assert.True(Dialogs().Contains("Brak deklaracji ścieżki eksportu"), Dialogs());
                panel.MyForm.Dispose();
            }
            finally
            {
                // The definition row is removed even when an assertion fails.
                EdenHost.Execute("DELETE FROM ks_excel_imp WHERE id = :i", "i", def);
            }
        }

        [Fact]
        public void ExprzgwExportsTheMonthsPaymentsOfPayablesToTheDefinitionsPath()
        {
            F1AlgorTests.LogIn();
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            // The definition's path is the temporary directory, so the export file lands where the
            // test can read it.
            var def = F1AlgorTests.Id("INSERT INTO ks_excel_imp (opis, algorytm, path) VALUES ('Transakcje 87', 'EXPRZGW', :p)", "p", directory);
            // The short name contains a colon so the export's colon removal can be seen in the
            // output.
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (nip, skrot) VALUES ('8700000001', 'Hurt:87')");
            var kp = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            // Three rows share the same contractor: a March row with opera 2, a March row with
            // opera 1, and an April row with opera 2; only the first is expected in the file.
            var rows = new[]
            {
                F1AlgorTests.Id("INSERT INTO ks_rozrachunki (konto, nr_dowodu, opis, kwota, id_kontr_perso, d_dowodu, rok_kal, mc_kal, nal_zob, opera) " +
                    "VALUES ('221-87', 'FZ/87/1', 'Czynsz: marzec', 123.45, :kp, '2087-03-05', 2087, 3, 'N', 2)", "kp", kp),
                F1AlgorTests.Id("INSERT INTO ks_rozrachunki (konto, nr_dowodu, opis, kwota, id_kontr_perso, d_dowodu, rok_kal, mc_kal, nal_zob, opera) " +
                    "VALUES ('221-87', 'FZ/87/1', 'Faktura', 500, :kp, '2087-03-01', 2087, 3, 'N', 1)", "kp", kp),
                F1AlgorTests.Id("INSERT INTO ks_rozrachunki (konto, nr_dowodu, opis, kwota, id_kontr_perso, d_dowodu, rok_kal, mc_kal, nal_zob, opera) " +
                    "VALUES ('221-87', 'FZ/87/2', 'Kwiecień', 7, :kp, '2087-04-02', 2087, 4, 'N', 2)", "kp", kp),
            };
            try
            {
                var panel = F1AlgorTests.OpenPanel("MMF1KF10I", "KF10I", ":rokKal", (short)2087, ":mcKal", (short)3);
                ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KF10I_combo")).ComboBox.SelectedValue = def;
                // The answers are again consumed in order: Yes to the question, then OK to the
                // closing message.
                EdenPanels.Click(panel, "F1EXPRZGW", "Yes", "OK");
                Assert.True(Dialogs().Contains("Eksport zakończony."), Dialogs());
                // The payment (opera 2) of March only, its fields joined by ';' with the colons taken out.
                var file = System.IO.Directory.GetFiles(directory).Single();
                // The file name carries the month and year, 03-2087, and is compared ignoring
                // case.
                Assert.Equal("EK-03-2087.TXT", System.IO.Path.GetFileName(file), StringComparer.OrdinalIgnoreCase);
                // Blank lines are dropped and the rest trimmed before comparison. The amount is
                // written with a decimal comma, the contractor as nip and short name joined by
                // "_", and the date as day-month-year.
                Assert.Equal(new[] { "FZ/87/1;Czynsz marzec;123,45;8700000001_Hurt87;05-03-2087" },
                    System.IO.File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Trim()).ToArray());
                panel.MyForm.Dispose();
            }
            finally
            {
                // The ks_rozrachunki rows are deleted before kontr_perso, which they reference
                // through id_kontr_perso, and kontr_perso is deleted before the kontr row it
                // points to.
                EdenHost.Execute("DELETE FROM ks_rozrachunki WHERE id = ANY(:i)", "i", rows);
                EdenHost.Execute("DELETE FROM ks_excel_imp WHERE id = :i", "i", def);
                EdenHost.Execute("DELETE FROM kontr_perso WHERE id = :i", "i", kp);
                EdenHost.Execute("DELETE FROM kontr WHERE id = :i", "i", kontr);
                // The temporary directory is deleted recursively, along with the export file
                // inside it.
                System.IO.Directory.Delete(directory, true);
            }
        }
    }
}
