/*
 * Checks the buttons that move galvanizing goods between a receipt, a hanging on a traverse and an
 * unloading, reading pieces and kilograms back from the database. Each test inserts a receipt with
 * its lines and a hanging, and the second also inserts unloadings. It opens the master panel,
 * selects a row and calls RegexSaveAllIdFields before showing the tab whose buttons are clicked.
 * Click selects a row and clears the dialogs before each button. The answers split a line by
 * pieces, by weight or by percent. Part moves are proportional: a line of 10 pieces and 200 kg
 * gives 20 kg per piece.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A hanging's goods (OCR03SPEC waiting, OCR03SPEC2 on the traverse, tabs below OCR03) moved by BOCR03SPEC, BOCR03SPECU and
    /// the scanned package code OCR03SPEC_kod_paczki; an unloading's goods (OCR04SPEC, OCR04SPEC2 below OCR04) moved by BOCR04SPEC
    /// (206_m1_hanging_unloading_goods_project_address.sql).</summary>
    [Collection("Eden")]
    public class M1HangingGoodsTraverseTests
    {
        /// <summary>
        /// Appends RETURNING id to an INSERT and returns the new key as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Describes a hanging's lines as receipt-line id:pieces:kg in receipt-line order, for
        /// example "12:3:60 13:4:80". The float8 casts make whole amounts print as 3 and 60.
        /// </summary>
        private static string Hung(long hanging) => Convert.ToString(EdenHost.Scalar(
            "SELECT string_agg(concat_ws(':', id_oc_przyjecie_spec, ilosc::float8, ilosc_kg::float8), ' ' ORDER BY id_oc_przyjecie_spec) " +
            "FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h", "h", hanging));

        /// <summary>
        /// DoEvents lets pending work finish before the row is selected. Dialogs is cleared so the
        /// asserts see only this button's messages.
        /// </summary>
        private static void Click(MyControlPanel panel, object id, string item, params string[] answers)
        {
            Application.DoEvents();
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item, answers);
        }

        [Fact]
        public void Bocr03specHangsAllOrPartOfAReceiptLineAndTakesItOffAgain()
        {
            EdenHost.Connect();
            var client = Id("INSERT INTO kontr_perso (kp) VALUES ('K')");
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, id_kontr_perso) VALUES (701, 1, :k)", "k", client);
            // 10 pieces and 200 kg make 20 kg a piece, which fixes every weight expected below.
            var grate = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc, ilosc_kg) VALUES (:p, 1, 'Krata', 10, 200)", "p", receipt);
            // The beam carries package 987654, the code typed further on to hang it whole.
            var beam = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc, ilosc_kg, id_kr_paczki) VALUES (:p, 2, 'Belka', 4, 80, 987654)", "p", receipt);
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (77)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", traverse);
            var master = M1Shipped.Open("edenbocr03spec", "OCR03");
            try
            {
                EdenPanels.SelectRow(master, "id", hanging);
                // Runs after the hanging is selected and before its tab is shown; the second test
                // repeats it each time the master row changes.
                master.MyForm.RegexSaveAllIdFields(master);
                var waiting = EdenPanels.ShowTab(master, "OCR03SPEC");

                // Part of a line by its pieces (not both a quantity and a percent), then the whole of another by its package code.
                Click(waiting, grate, "M1BOCR03SPEC2", "3|@|50");
                // Giving both a piece count (3) and a percent (50) is refused, and the next check
                // finds no hung line.
                Assert.Contains("Zdecyduj się tylko na jeden podział", string.Join(" | ", EdenHost.Dialogs));
                Assert.Null(EdenHost.Scalar("SELECT id FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h", "h", hanging));
                // Hangs 3 of the 10 pieces: 3 × 20 kg = 60 kg hung, leaving 7 pieces and 140 kg
                // waiting.
                Click(waiting, grate, "M1BOCR03SPEC2", "3|@|");
                BankRenmeVexBankRoutinesTests.ToolItem(waiting, "OCR03SPEC_kod_paczki").Text = "987654";
                // Routine 3 on kod_paczki acts on the typed code and hangs the whole beam, 4
                // pieces and 80 kg.
                EdenPanels.WithAnswers(() => { waiting.ControlPanelController.RunAlgorCv(3, "kod_paczki"); return true; });
                Assert.Equal(grate + ":3:60 " + beam + ":4:80", Hung(hanging));
                Assert.Equal("7:140", EdenHost.Scalar("SELECT ilosc::float8 || ':' || ilosc_kg::float8 FROM ocynk.do_cynkowania WHERE id = :s", "s", grate));

                // The rest of the grate hung on; half of the beam taken off, then the grate's weight set to 100 kg (5 pieces).
                Click(waiting, grate, "M1BOCR03SPEC1");
                // M1BOCR03SPEC1 hung the grate's remaining 7 pieces, so each receipt line now has
                // one hung line, whose id is read here.
                var beamLine = EdenHost.Scalar("SELECT id FROM ocynk.oc_podwieszanie_spec WHERE id_oc_przyjecie_spec = :s", "s", beam);
                var grateLine = EdenHost.Scalar("SELECT id FROM ocynk.oc_podwieszanie_spec WHERE id_oc_przyjecie_spec = :s", "s", grate);
                var hung = EdenPanels.ShowTab(master, "OCR03SPEC2");
                // Reloaded so the hung tab's grid holds the lines just written.
                hung.ControlPanelController.ReloadData(true, true, false);
                // Half of the beam's 4 pieces and 80 kg comes off, leaving 2 pieces and 40 kg
                // hung.
                Click(hung, beamLine, "M1BOCR03SPEC3", "|@|50");
                // Setting the grate's weight to 100 kg gives 100 / 20 = 5 pieces.
                Click(hung, grateLine, "M1BOCR03SPEC5", "100|@|");
                Assert.Equal(grate + ":5:100 " + beam + ":2:40", Hung(hanging));

                // Taken off whole: the beam waits again with all its pieces.
                Click(hung, beamLine, "M1BOCR03SPEC4");
                // Taking the beam's line off whole removes it from the hanging.
                Assert.Equal(grate + ":5:100", Hung(hanging));
                // All 4 pieces and 80 kg of the beam wait again, including the 2 pieces taken off
                // earlier.
                Assert.Equal("4:80", EdenHost.Scalar("SELECT ilosc::float8 || ':' || ilosc_kg::float8 FROM ocynk.do_cynkowania WHERE id = :s", "s", beam));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h; DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :p",
                    "h", hanging, "p", receipt);
            }
        }

        [Fact]
        public void Bocr04specUnloadsAllOrPartOfTheHungGoodsAndRefusesAFinishedUnloading()
        {
            EdenHost.Connect();
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status) VALUES (702, 1)");
            var grate = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc, ilosc_kg) VALUES (:p, 1, 'Krata', 10, 200)", "p", receipt);
            // This hanging has no traverse; its one line holds the whole grate, 10 pieces and 200
            // kg.
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (NULL)");
            var line = Id("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc, ilosc_kg) VALUES (:h, :s, 10, 200)", "h", hanging, "s", grate);
            // Two unloadings of the same hanging: status 1 accepts moves, while status 2 counts as
            // finished and is refused.
            var unloading = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, status) VALUES (:h, 1)", "h", hanging);
            var finished = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, status) VALUES (:h, 2)", "h", hanging);
            var master = M1Shipped.Open("edenbocr04spec", "OCR04");
            try
            {
                EdenPanels.SelectRow(master, "id", finished);
                master.MyForm.RegexSaveAllIdFields(master);
                var onTraverse = EdenPanels.ShowTab(master, "OCR04SPEC");
                // Reloaded so the tab lists the hanging's lines for the saved master row.
                onTraverse.ControlPanelController.ReloadData(true, true, false);
                Click(onTraverse, line, "M1BOCR04SPEC1");
                Assert.Contains("Odwieszanie już zakończone - zmiany nie są możliwe", string.Join(" | ", EdenHost.Dialogs));

                EdenPanels.SelectRow(master, "id", unloading);
                master.MyForm.RegexSaveAllIdFields(master);
                onTraverse.ControlPanelController.ReloadData(true, true, false);
                // 4 pieces are unloaded first, then M1BOCR04SPEC1 unloads the rest. The check
                // finds one unloading line holding all 10 pieces and 200 kg.
                Click(onTraverse, line, "M1BOCR04SPEC2", "4|@|");
                onTraverse.ControlPanelController.ReloadData(true, true, false);
                Click(onTraverse, line, "M1BOCR04SPEC1");
                Assert.Equal("10:200", EdenHost.Scalar("SELECT ilosc::float8 || ':' || ilosc_kg::float8 FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = :u", "u", unloading));
                // Once everything is unloaded, nothing of the line is left on the traverse.
                Assert.Null(EdenHost.Scalar("SELECT id FROM ocynk.oc_podwieszanie_spec_na_trawersie WHERE id = :l", "l", line));

                // Part taken back (30%), then the rest: the goods are on the traverse again.
                var unloaded = EdenPanels.ShowTab(master, "OCR04SPEC2");
                unloaded.ControlPanelController.ReloadData(true, true, false);
                var back = EdenHost.Scalar("SELECT id FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = :u", "u", unloading);
                // 30% of 10 pieces and 200 kg is 3 pieces and 60 kg, which go back on the
                // traverse.
                Click(unloaded, back, "M1BOCR04SPEC3", "|@|30");
                Assert.Equal("3:60", EdenHost.Scalar("SELECT ilosc::float8 || ':' || ilosc_kg::float8 FROM ocynk.oc_podwieszanie_spec_na_trawersie WHERE id = :l", "l", line));
                Click(unloaded, back, "M1BOCR04SPEC4");
                // M1BOCR04SPEC4 takes the rest back, leaving the unloading with no lines.
                Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = :u", "u", unloading));
            }
            finally
            {
                master.MyForm.Dispose();
                // Rows are deleted children first: unloading lines, unloadings, hung lines, then
                // receipt lines.
                EdenHost.Execute("DELETE FROM ocynk.oc_odwieszanie_spec WHERE id_oc_odwieszanie = :u; DELETE FROM ocynk.oc_odwieszanie WHERE id_oc_podwieszanie = :h; " +
                    "DELETE FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h; DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :p",
                    "u", unloading, "h", hanging, "p", receipt);
            }
        }
    }
}
