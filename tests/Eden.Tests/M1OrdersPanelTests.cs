using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The orders' own rules (OR01, OR02 with av_algor on), run by the host at the orders tabs' events.</summary>
    [Collection("Eden")]
    public class M1OrdersPanelTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Count(string table, object id) =>
            Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM " + table + " WHERE id = :id", "id", id));

        [Fact]
        public void Or01DeleteKeepsAnOrderWithLinesOrOfStatusMinusOneAndDeletesAnEmptyOne()
        {
            EdenHost.Connect();
            var withLines = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            EdenHost.Execute("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz) VALUES (:z, 1)", "z", withLines);
            var cancelled = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (-1) RETURNING id");
            var empty = EdenHost.Scalar("INSERT INTO mg_zam_wlasne (status) VALUES (0) RETURNING id");
            var panel = M1Shipped.Open("edenor01del", "OR01");

            EdenPanels.SelectRow(panel, "id", withLines);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Contains("Wykasuj najpierw pozycje zamówienia", Dialogs);
            Assert.Equal(1L, Count("mg_zam_wlasne", withLines));

            // Status -1 refuses without a word.
            EdenPanels.SelectRow(panel, "id", cancelled);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(1L, Count("mg_zam_wlasne", cancelled));

            EdenPanels.SelectRow(panel, "id", empty);
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Equal(0L, Count("mg_zam_wlasne", empty));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or02DeleteKeepsAnOrderWithLinesAndDeletesAnEmptyOne()
        {
            EdenHost.Connect();
            var withLines = EdenHost.Scalar("INSERT INTO mg_zam_obce (status) VALUES (0) RETURNING id");
            EdenHost.Execute("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, ilosc) VALUES (:z, 2)", "z", withLines);
            var empty = EdenHost.Scalar("INSERT INTO mg_zam_obce (status) VALUES (0) RETURNING id");
            var panel = M1Shipped.Open("edenor02del", "OR02");

            EdenPanels.SelectRow(panel, "id", withLines);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Contains("Wykasuj najpierw pozycje zamówienia", Dialogs);
            Assert.Equal(1L, Count("mg_zam_obce", withLines));

            EdenPanels.SelectRow(panel, "id", empty);
            EdenPanels.Click(panel, "TBSTDDELETE", "Yes");
            Assert.Equal(0L, Count("mg_zam_obce", empty));
            panel.MyForm.Dispose();
        }
    }
}
