/*
 * Checks that rows the shipped administrator enters through the A1 tabs are read by other modules'
 * jobs. Enter logs in as the administrator, opens a tab of MMMODA1, adds one row from name/value
 * pairs through TBSTDADD and TBSTDSAVE, returns its id and always disposes the form. One test
 * enters a year into the literal list and picks it in the deferred-cost end item's year combo. The
 * other enters the recipe folder parameter and finds the file that the hanger job BOCR06G writes
 * there.
 */
using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A1 → Administracja's literal lists (SLLITERALNY, iksys.sl_literalny) and settings (PARAMETRY, iksys.parametry),
    /// entered by the shipped administrator through their tabs' TBSTD items and read by the jobs of other modules
    /// (300_a1_users_literal_lists_parameters.sql).
    /// </summary>
    [Collection("Eden")]
    public class A1LiteralListsParametersTests
    {
        /// <summary>
        /// Every message recorded by the host, joined for assertion output.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>As the shipped administrator, opens the A1 tab of the panel and adds a row with the columns' values by TBSTDADD and TBSTDSAVE.</summary>
        private static long Enter(string menuItem, string panelName, params object[] values)
        {
            EdenHost.Connect();
            EdenHost.Dialogs.Clear();
            // The shipped administrator's login, which both entries are made under.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), Dialogs);
            var panel = EdenPanels.OpenModuleTab("MMMODA1", menuItem, panelName);
            try
            {
                var controller = panel.ControlPanelController;
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                // If the add is refused the panel stays out of edit mode, and the test stops here
                // with the messages.
                Assert.True(controller.IsEdit, Dialogs);
                // Pairs as in ("kods", "ROK", "wartosc", "2081"): name at even index, value at the
                // next.
                for (var i = 0; i < values.Length; i += 2)
                    controller.SetCellValue((string)values[i], values[i + 1]);
                // The active window is set only around the save and reset in finally, so an
                // exception does not leave it set.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                try
                {
                    panel.Grid.Focus();
                    EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                }
                finally
                {
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                }
                // Edit mode has ended only if the save was accepted.
                Assert.False(controller.IsEdit, Dialogs);
                // The saved row is still current, so its id is read from the grid.
                return Convert.ToInt64(controller.GetCellValue("id"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AYearEnteredInTheLiteralListIsOfferedWithTheShippedMonthsByTheDeferredCostsEndCombos()
        {
            EdenHost.Connect();
            // Removes any existing ROK 2081 row, so the entered one is the only one with that
            // value.
            EdenHost.Execute("DELETE FROM iksys.sl_literalny WHERE kods = 'ROK' AND wartosc = '2081'");
            var year = Enter("MMA1SLLITERALNY", "SLLITERALNY", "kods", "ROK", "wartosc", "2081");
            Assert.Equal("ROK 2081", EdenHost.Scalar("SELECT kods || ' ' || wartosc FROM iksys.sl_literalny WHERE id = :y", "y", year));
            // The rest of the test runs under the login and helpers of F1AlgorTests.
            F1AlgorTests.LogIn();
            var cost = F1AlgorTests.Id("INSERT INTO ks_rozlokres_def (opis) VALUES ('Dzierżawa SLLITERALNY')");
            var panel = F1AlgorTests.OpenPanel("MMF1KR01RMK", "KR01RMK");
            try
            {
                // The end item acts on the selected deferred-cost definition.
                EdenPanels.SelectRow(panel, "id", cost);

                // BKR01RMKEND's month combo (MC) and year combo (ROK), answered by the items they show.
                EdenPanels.Click(panel, "F1KR01RMKEND", "Yes", "grudzień" + Eden.Src.Gui.Dialogs.MyInputBox.Separator + "2081");

                // The month answered by name and the year 2081 must be stored as 12 and 2081 on
                // that definition.
                Assert.Equal("12/2081", EdenHost.Scalar("SELECT mckal_end || '/' || rokkal_end FROM ks_rozlokres_def WHERE id = :c", "c", cost));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Both the definition and the entered year are removed.
                EdenHost.Execute("DELETE FROM ks_rozlokres_def WHERE id = :c; DELETE FROM iksys.sl_literalny WHERE id = :y", "c", cost, "y", year);
            }
        }

        [Fact]
        public void TheRecipeFolderEnteredInTheParametersIsWhereBocr06gWritesTheHangersRecipe()
        {
            // A new folder per run, named with a 32-character hex GUID, so the file check sees
            // only this job's output.
            var folder = Path.Combine(Path.GetTempPath(), "eden-parametry-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            EdenHost.Connect();
            // Any earlier DKRECEPTURY value is removed, so the one entered next is the only one
            // for the job to read.
            EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'DKRECEPTURY'");
            Enter("MMA1PARAMETRY", "PARAMETRY", "kod", "DKRECEPTURY", "wartosc", folder);
            var hanger = EdenHost.Scalar("INSERT INTO ocynk.sl_trawersa (numer) VALUES (7) RETURNING id");
            // A batch on hanger number 7 with one recipe row, which is the data the job writes
            // out.
            var batch = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, icolor) VALUES (:t, 3) RETURNING id", "t", hanger));
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_receptura (id_oc_podwieszanie, numer, nazwa, t_odtluszczanie, t_trawienie) VALUES (:b, 'R-21', 'Szare', 2, 1)", "b", batch);
            var panel = M1Shipped.Open("edenprmocr06", "OCR06");
            try
            {
                // Runs M1BOCR06G on the batch and answers its question with Yes.
                M1Shipped.Run(panel, batch, "M1BOCR06G", "Yes");

                // Single fails unless the folder holds exactly one file, and its name must end
                // with 07-RCP.csv.
                Assert.EndsWith("07-RCP.csv", Directory.GetFiles(folder).Single());
            }
            finally
            {
                panel.MyForm.Dispose();
                // Recursive delete removes the folder together with the written file.
                Directory.Delete(folder, true);
                EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'DKRECEPTURY'");
            }
        }
    }
}
