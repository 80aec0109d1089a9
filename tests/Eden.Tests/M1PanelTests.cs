/*
 * Each fact here inserts its own rows through EdenHost and opens a shipped M1 panel for a test
 * login. It then selects the row to act on and clears the recorded dialogs before triggering the
 * job with a canned answer. Afterwards it checks the dialogs shown, and the rows or files left
 * behind. Every test also inserts a second row of the same kind that the job must leave alone, so
 * the assertions show that only the chosen row changed.
 */
using System;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's panel-bound jobs (exports on a chosen row), run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class M1PanelTests
    {
        [Fact]
        public void Bocr06gWritesTheChosenBatchsRecipeCsvForItsHangerStampsAndLogsTheSend()
        {
            EdenHost.Connect();
            // A folder unique to this run, so that `Directory.GetFiles(folder).Single()` below can
            // only find the file this click wrote.
            var folder = Path.Combine(Path.GetTempPath(), "eden-ocr06-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Deleting first leaves exactly one DKRECEPTURY row, pointing at this run's folder,
            // whatever earlier runs stored.
            EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'DKRECEPTURY'");
            EdenHost.Execute("INSERT INTO iksys.parametry (kod, wartosc) VALUES ('DKRECEPTURY', :dir)", "dir", folder);
            var hanger = EdenHost.Scalar("INSERT INTO ocynk.sl_trawersa (numer) VALUES (5) RETURNING id");
            var batch = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, icolor) VALUES (:t, 3) RETURNING id", "t", hanger));
            // A second batch on the same hanger with its own recipe, R-13. Neither its recipe nor
            // its stamp may appear in the file or the log.
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, icolor) VALUES (:t, 3) RETURNING id", "t", hanger));
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_receptura (id_oc_podwieszanie, numer, nazwa, t_odtluszczanie, t_trawienie) VALUES " +
                "(:b, 'R-12', 'Czarne', 10, 5), (:o, 'R-13', 'Inne', 1, 1)", "b", batch, "o", other);
            // Counted before the click, so the log check below needs exactly one new send row
            // whatever rows earlier tests left.
            var sends = Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send"));
            var panel = M1Shipped.Open("edenocr06", "OCR06");
            EdenPanels.SelectRow(panel, "id", batch);
            // Cleared so that the dialog count below covers only the click.
            EdenHost.Dialogs.Clear();

            // "Yes" answers the confirmation question, so the export goes ahead.
            EdenPanels.Click(panel, "M1BOCR06G", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Exactly one dialog is expected, and it must name hanger 5.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("trawersy numer 5"), dialogs);
            // The file is named by the hanger number padded to two digits, in the DKRECEPTURY folder.
            var file = Directory.GetFiles(folder).Single();
            Assert.EndsWith("05-RCP.csv", file);
            // The line is the batch id, then the recipe number and name, then the two stored
            // times: 10 and 5 appear as 600 and 300, each multiplied by 60.
            var csv = batch + ";R-12;Czarne;600;300";
            Assert.Equal(csv, File.ReadAllText(file).TrimEnd('\r', '\n'));
            // The exported batch gets a send date, and its icolor is cleared to NULL.
            Assert.Equal(new object[] { true, DBNull.Value }, new[] {
                EdenHost.Scalar("SELECT data_send IS NOT NULL FROM ocynk.oc_podwieszanie WHERE id = :id", "id", batch),
                EdenHost.Scalar("SELECT icolor FROM ocynk.oc_podwieszanie WHERE id = :id", "id", batch) });
            // This query yields 3 only while the other batch still has icolor 3 and no send date.
            // If either had changed, the result would be null.
            Assert.Equal(3, EdenHost.Scalar("SELECT icolor FROM ocynk.oc_podwieszanie WHERE id = :id AND data_send IS NULL", "id", other));
            Assert.Equal(sends + 1, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_receptura_send")));
            // The newest log row holds the same text as the file.
            Assert.Equal(csv, EdenHost.Scalar("SELECT receptura FROM ocynk.oc_receptura_send ORDER BY id DESC LIMIT 1"));
            panel.MyForm.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Bmr02aLocksTheChosenEstimatesOriginalItemsWhenAnsweredYes()
        {
            EdenHost.Connect();
            var estimate = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_kosztorys (numer) VALUES ('K/1/2026') RETURNING id"));
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_kosztorys (numer) VALUES ('K/2/2026') RETURNING id"));
            // One original item and one added item (poz_dodana true) on the chosen estimate, plus
            // one original item on the other estimate. Only the first should be locked.
            EdenHost.Execute("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, nazwa, poz_dodana) VALUES " +
                "(:k, 'Blacha', false), (:k, 'Dopisana', true), (:o, 'Obca', false)", "k", estimate, "o", other);
            var panel = M1Shipped.Open("edenmr02", "MR02");
            EdenPanels.SelectRow(panel, "id", estimate);
            EdenHost.Dialogs.Clear();

            // "Yes" confirms the approval.
            EdenPanels.Click(panel, "M1BMR02A", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Kosztorys zatwierdzony"), dialogs);
            // Only the chosen estimate's original item is locked; the added one stays editable.
            Assert.Equal("Blacha:true Dopisana:false Obca:false", EdenHost.Scalar(
                "SELECT string_agg(nazwa || ':' || blokada, ' ' ORDER BY nazwa) FROM mg_kosztorys_poz WHERE id_mg_kosztorys IN (:k, :o)", "k", estimate, "o", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01DRezerwacjiCopiesTheOrdersChangedDeliveryDateToAllItsLinesWhenAnsweredYes()
        {
            EdenHost.Connect();
            var order = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_wlasne (d_rezerwacji) VALUES ('2026-05-10') RETURNING id"));
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_zam_wlasne (d_rezerwacji) VALUES ('2026-05-10') RETURNING id"));
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, d_rezerwacji_poz) VALUES " +
                "(:z, 1, '2026-05-10'), (:z, 2, NULL), (:o, 1, '2026-05-10')", "z", order, "o", other);
            // The orders panel is editable and its delivery date runs its column script (cv_algor).
            var panel = M1Shipped.Open("edenor01", "OR01");
            EdenPanels.SelectRow(panel, "id", order);
            var controller = panel.ControlPanelController;
            EdenHost.Dialogs.Clear();

            // The edit runs inside WithAnswers, so "Yes" answers the question the date's column
            // script asks.
            EdenPanels.WithAnswers(() =>
            {
                // The column script is called with 1 before the date is set and with 3 after it,
                // in the order shown.
                controller.BeginEdit();
                controller.RunAlgorCv(1, "d_rezerwacji");
                controller.SetCellValue("d_rezerwacji", new DateTime(2026, 6, 20));
                controller.RunAlgorCv(3, "d_rezerwacji");
                return true;
            }, "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy zmienić datę planowanej dostawy"), dialogs);
            // Every line of the chosen order takes the new date; the other order's lines keep theirs.
            Assert.Equal("1:2026-06-20 2:2026-06-20 1:2026-05-10", EdenHost.Scalar(
                "SELECT string_agg(lporz || ':' || d_rezerwacji_poz, ' ' ORDER BY id_mg_zam_wlasne, lporz) FROM mg_zam_wlasne_poz WHERE id_mg_zam_wlasne IN (:z, :o)",
                "z", order, "o", other));
            // Cancelling leaves edit mode before the form is disposed. The lines were already
            // written by the script, as the assertion above shows.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void ZmianafcyklSwitchesTheChosenSalesInvoicesRecurringFlagWhenAnsweredYes()
        {
            EdenHost.Connect();
            var invoice = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_sprzedaz (b_cykliczna) VALUES (false) RETURNING id"));
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_sprzedaz (b_cykliczna) VALUES (false) RETURNING id"));
            var panel = M1Shipped.Open("edensr01", "SR01");
            EdenPanels.SelectRow(panel, "id", invoice);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "M1ZMIANAFCYKL", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("Czy zmienić status faktury cyklicznej?"), dialogs);
            // `ORDER BY id <> :s` sorts the chosen invoice first, because false sorts before true.
            // So "true false" means the chosen flag switched and the other stayed false.
            Assert.Equal("true false", EdenHost.Scalar(
                "SELECT string_agg(b_cykliczna::text, ' ' ORDER BY id <> :s) FROM mg_sprzedaz WHERE id IN (:s, :o)", "s", invoice, "o", other));
            panel.MyForm.Dispose();
        }
    }
}
