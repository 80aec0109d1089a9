using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' order register PRR07 with its letters and their text sections, the offers' letters PRR01P and the
    /// text templates PRS08, on their shipped tabs.</summary>
    [Collection("Eden")]
    public class M1GratingOrdersLettersTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static MyControlPanel Tab(Control master, string name) => (MyControlPanel)DalvofenBuilder.FindBottomControl(master, name);

        [Fact]
        public void Prr07OpensAnOrdersLettersBelowItWithTheirSectionsInTheRichTextEditor()
        {
            EdenHost.Connect();
            var done = Id("INSERT INTO kraty.kro_zamowienia (rok_kal, lpkmk_z, status, wykonano) VALUES (2026, 7, 'A', true)");
            var letter = Id("INSERT INTO kraty.kro_zamowienia_ofer (id_kro_zamowienia, rodzaj, tekst_a) VALUES (:z, 'Z', 'Szanowni Państwo')", "z", done);
            var panel = M1Shipped.Open("edenprr07", "PRR07");
            try
            {
                EdenPanels.SelectRow(panel, "id", done);
                // The letter below the order; each of its sections opens the rich-text editor on its panel.
                var letters = Tab(panel, "PRR07P");
                Assert.Equal(letter, Convert.ToInt64(letters.ControlPanelController.GetCellValue("id")));
                foreach (var s in "ABCDEFGH")
                {
                    Assert.NotNull(DalvofenBuilder.FindBottomControl(Tab(letters, "PRR07OFER" + s).Panel2, "rtf") as RichTextBoxEditorP);
                }
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zamowienia_ofer WHERE id = :l; DELETE FROM kraty.kro_zamowienia WHERE id = :z", "l", letter, "z", done);
            }
        }

        [Fact]
        public void Prr01pAnOffersLetterWithAnInvoiceIsNotDeleted()
        {
            EdenHost.Connect();
            var offer = Id("INSERT INTO kraty.kro_zlec (status) VALUES (0)");
            var invoiced = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela, id_mg_sprzedaz) VALUES (:o, 'O', 1, 5)", "o", offer);
            var plain = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela) VALUES (:o, 'O', 1)", "o", offer);
            var panel = M1Shipped.Open("edenprr01p", "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                var letters = EdenPanels.ShowTab(panel, "PRR01P");
                EdenPanels.SelectRow(letters, "id", invoiced);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(letters, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Dla pisma z fakturą nie można kasować", Dialogs);
                EdenPanels.SelectRow(letters, "id", plain);
                EdenPanels.Click(letters, "TBSTDDELETE", "Yes", "OK");
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kro_zlec_ofer WHERE id_kro_zlec = :o", "o", offer)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zlec_ofer WHERE id_kro_zlec = :o; DELETE FROM kraty.kro_zlec WHERE id = :o", "o", offer);
            }
        }
    
        [Fact]
        public void Prs08OpensATemplatesTextInTheRichTextEditorBelowIt()
        {
            EdenHost.Connect();
            var template = Id("INSERT INTO kraty.kr_szablony_teksty (wersja) VALUES ('W1')");
            var panel = M1Shipped.Open("edenprs08", "PRS08");
            try
            {
                EdenPanels.SelectRow(panel, "id", template);
                Assert.NotNull(DalvofenBuilder.FindBottomControl(Tab(panel, "PRS08ED").Panel2, "rtf") as RichTextBoxEditorP);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_szablony_teksty WHERE id = :t", "t", template);
            }
        }
    }
}
