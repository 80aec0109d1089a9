/*
 * Opens the diary items tab of MMMODA1, writes a new note in the test's own diary addressed to two
 * other diaries, and sends it with Yes. It then checks the stored rows: the sent note in its own
 * diary, and one received copy per addressee that points back to it through id_se_dziennik_poz.
 * The three diaries are inserted by the test, and finally deletes them with all their items.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A diary's new note (SED01N from SED01's "Nowa notatka") sent by its "Wyślij" (BSED01NW) to the addressee diaries.</summary>
    [Collection("Eden")]
    public class A1DiaryNoteSendingTests
    {
        [Fact]
        public void Bsed01nwWritesTheSentNoteAndItsReceivedCopiesInTheAddresseeDiaries()
        {
            EdenHost.LogInNewUser("edensed01nw", "Ola Notatka", "Sek#2026NW", "Spółdzielnia Testowa", null, "DEM", 3);
            // The own diary plus two addressee diaries, whose numbers NW/2 and NW/3 are later
            // typed into dziennik_do.
            var mine = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('000NW/1', 'Sekretariat') RETURNING id");
            var first = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('NW/2', 'Kadry') RETURNING id");
            var second = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('NW/3', 'Księgowość') RETURNING id");
            try
            {
                EdenPanels.ReloadDefinitions();
                var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
                var items = EdenPanels.OpenTab(form, "MMA1SED01", "SED01");
                // The diary chosen on the strip (first in its list, as the strip offers it on opening; its list read anew where the
                // tab was open before these diaries were added).
                var diaries = (Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(items, "SED01_id_se_dziennik");
                diaries.ReloadData();
                Eden.Src.AlgorEngine.ControlPanelHelper.SetToolStripValue(items, "SED01_id_se_dziennik", mine);
                // BSED01N opens the note panel SED01N at the bottom of the form.
                EdenPanels.Click(items, "BSED01N");
                var note = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(items.MyForm, "SED01N");
                Assert.True(note != null, string.Join(" | ", EdenHost.Dialogs));
                // Addressees are a comma-separated list of diary numbers, and each gets a copy.
                Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(note, "dziennik_do", "NW/2,NW/3");
                Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(note, "temat", "Narada");
                Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(note, "tresc", "Jutro o dziewiątej");
                EdenHost.Dialogs.Clear();

                // Yes answers the "Czy wysłać wiadomość ?" question.
                EdenPanels.Click(note, "BSED01NW", "Yes");

                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy wysłać wiadomość ?"));
                // The sent note is the only item in the own diary, so Scalar's row is that note.
                var sent = EdenHost.Scalar("SELECT id FROM se_dziennik_poz WHERE id_se_dziennik = :d", "d", mine);
                // concat_ws joins the columns with spaces: kind Z, status W, addressees, subject,
                // body, then today's date as yyyy-MM-dd.
                Assert.Equal("Z W NW/2,NW/3 Narada Jutro o dziewiątej " + DateTime.Today.ToString("yyyy-MM-dd"), EdenHost.Scalar(
                    "SELECT concat_ws(' ', rodzaj, status, dziennik_do, temat, tresc, data) FROM se_dziennik_poz WHERE id = :s", "s", sent));
                // Copies are those whose id_se_dziennik_poz is the sent note, ordered by diary
                // number; each has kind P and icolor 12.
                Assert.Equal("NW/2 P 12 Narada | NW/3 P 12 Narada", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', d.numer, p.rodzaj, p.icolor, p.temat), ' | ' ORDER BY d.numer) FROM se_dziennik_poz p JOIN se_dziennik d ON d.id = p.id_se_dziennik " +
                    "WHERE p.id_se_dziennik_poz = :s", "s", sent));
                form.Dispose();
            }
            finally
            {
                // Items are deleted before the diaries, so no row still refers to a diary when it
                // is removed.
                EdenHost.Execute("DELETE FROM se_dziennik_poz WHERE id_se_dziennik IN (:a, :b, :c); DELETE FROM se_dziennik WHERE id IN (:a, :b, :c)",
                    "a", mine, "b", first, "c", second);
            }
        }
    }
}
