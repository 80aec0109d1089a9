/*
 * Drives the Koszty tab's settlement routines for firm DEM and checks what they write to
 * koszt.dowody and which dialogs they raise. Each test logs in a fresh F1 user, chooses a routine
 * by its combo value and a branch of 7, and runs it. Documents is the shared check: it lists the
 * user's document symbols in sorted order, so the expected strings are compared as written.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shipped firm DEM's settlement ROZKOSZTDEM, run by the Koszty tab's "Rozlicz koszty" with a shipped option.</summary>
    [Collection("Eden")]
    public class KosztyDemSettlementTests
    {
        private static string Documents(long id)
        {
            // coalesce turns string_agg's null on no rows into "", so an empty result reads as ""
            // rather than null.
            return (string)EdenHost.Scalar("SELECT coalesce(string_agg(sdowo, ',' ORDER BY sdowo), '') FROM koszt.dowody WHERE id_users = :id", "id", id);
        }

        [Fact]
        public void RozkosztdemPostsTheMonthsClosingDocument()
        {
            var id = KosztyTests.LogInToF1("edenkosztdem1", 3, "DEM");
            // Value 1 in ks_ko_combo_koszt is the month-closing routine, which Settle("1", "7")
            // below runs for branch 7.
            Assert.Equal("Zamknięcie miesiąca kosztów", EdenHost.Scalar("SELECT k FROM ks_ko_combo_koszt WHERE v = '1'"));

            KosztyTests.Settle("1", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            // A single KOS document, dated today, for branch 7, year 2026 and ksiegi 0 is
            // expected; a second row would make Scalar's single pick uncertain.
            Assert.Equal("KOS|" + DateTime.Today.ToString("yyyy-MM-dd") + "|7|2026|0", EdenHost.Scalar(
                "SELECT sdowo || '|' || d_dowodu || '|' || id_ks_oddzial || '|' || rok || '|' || ksiegi FROM koszt.dowody WHERE id_users = :id", "id", id));
        }

        [Fact]
        public void RozkosztdemDeletesTheTypedCostDocumentsOnlyAndRefusesOthers()
        {
            var id = KosztyTests.LogInToF1("edenkosztdem40", 3, "DEM");
            EdenHost.Execute("INSERT INTO koszt.dowody (id_users, sdowo) VALUES (:id, 'KOS1'), (:id, 'KOS2'), (:id, 'PK')", "id", id);
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYKK01A", "KK01A");
            KosztyTests.Choose(panel, "40");
            W1RegisterStocktakingTests.Type(panel, "oddzial", "7");
            // Clearing here keeps the login and tab-opening dialogs out of the Contains checks
            // below.
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "PK", "OK", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Kasować można tylko dokumenty kosztowe"));
            // The refusal must leave all three documents in place.
            Assert.Equal("KOS1,KOS2,PK", Documents(id));

            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "KOS1", "OK", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Dowody sd= KOS1 zostały skasowane"));
            // Only KOS1 is removed; KOS2 and PK stay.
            Assert.Equal("KOS2,PK", Documents(id));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozliczKosztyOffersTheRoutinesByNameAndWithNoneChosenRunsNothing()
        {
            var id = KosztyTests.LogInToF1("edenkosztdem0", 3, "DEM");
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYKK01A", "KK01A");
            var combo = (System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KK01A_combo");
            Assert.Equal(new[] { "", "Zamknięcie miesiąca kosztów", "Kasowanie dowodów kosztowych", "Rozliczenie RMK" },
                combo.ComboBox.Items.Cast<System.Data.DataRowView>().Select(r => r["k"]).Take(4));
            W1RegisterStocktakingTests.Type(panel, "oddzial", "7");
            EdenHost.Dialogs.Clear();

            // None chosen reaches BKK01AOBL as "0": nothing runs (ROZKOSZTDEM's A00 would run its own A00 again).
            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "OK", "OK");

            // An empty choice reads as "0", the value the click below passed on.
            Assert.Equal("0", ((Eden.Src.Gui.Controls.IValueable)combo).Value);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("", Documents(id));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void RozkosztdemRefusesAnArchivedMonth()
        {
            // Logging in with 1 rather than 3 gives a month the routine rejects as archived, and
            // it posts no document.
            var id = KosztyTests.LogInToF1("edenkosztdem2", 1, "DEM");

            KosztyTests.Settle("1", "7");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("W miesiącu archiwalnym nie można rozliczać kosztów"));
            Assert.Equal("", Documents(id));
        }
    }
}
