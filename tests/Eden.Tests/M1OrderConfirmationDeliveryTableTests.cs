using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An outside order's confirmation on OR02 (OR02_potwierdzone, produkcja.potwierdzenie_zamowienia).</summary>
    [Collection("Eden")]
    public class M1OrderConfirmationDeliveryTableTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Or02ConfirmationIsRefusedForAClosedProjectAndKeepsItsDateAndUserOtherwise()
        {
            EdenHost.Connect();
            var register = EdenHost.Scalar("INSERT INTO produkcja.projekt_rejestr (rejestr) VALUES ('QK') RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2026, 71, 1, :r, 10) RETURNING id", "r", register);
            var closed = EdenHost.Scalar("INSERT INTO produkcja.projekt (rok_kal, nr_projekt, nr_projekt2, id_projekt_rejestr, status) VALUES (2026, 72, 1, :r, 100) RETURNING id", "r", register);
            var refused = EdenHost.Scalar("INSERT INTO mg_zam_obce (status, id_projekt) VALUES (0, :p) RETURNING id", "p", closed);
            var confirmed = EdenHost.Scalar("INSERT INTO mg_zam_obce (status, id_projekt) VALUES (0, :p) RETURNING id", "p", open);
            var panel = M1Shipped.Open("edenor02potw", "OR02");
            var controller = panel.ControlPanelController;
            try
            {
                EdenPanels.SelectRow(panel, "id", refused);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("potwierdzone", true);
                    controller.RunAlgorCv(2, "potwierdzone");
                    return true;
                }, "OK");
                Assert.Contains("Projekt zamknięty", Dialogs);
                Assert.Equal(false, controller.GetCellValue("potwierdzone"));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });

                EdenPanels.SelectRow(panel, "id", confirmed);
                EdenHost.Dialogs.Clear();
                var text = EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("potwierdzone", true);
                    controller.RunAlgorCv(2, "potwierdzone");
                    controller.RunAlgorCv(3, "potwierdzone");
                    var read = controller.GetCellValue("potwierdzone") + "|" + Convert.ToDateTime(controller.GetCellValue("d_potwierdzenia")).ToString("yyyy-MM-dd") + "|" + controller.GetCellValue("os_potwierdzajaca");
                    controller.CancelEdit();
                    return read;
                }, "OK");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal("True|" + DateTime.Today.ToString("yyyy-MM-dd") + "|Marek Magazyn", text);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_zam_obce WHERE id IN (:a, :b); DELETE FROM produkcja.projekt WHERE id_projekt_rejestr = :r; DELETE FROM produkcja.projekt_rejestr WHERE id = :r",
                    "a", refused, "b", confirmed, "r", register);
            }
        }
    }
}
