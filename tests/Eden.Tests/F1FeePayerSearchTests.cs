using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's search of the fee payers OPL31 (Opłaty i kraty): the text typed in OPL31_szukaj on the payers'
    /// tool strip, on Enter, lists the payers whose details match it, those with a register in a sewer ("zlewnia X"), or
    /// those whose year's settlement of a fee type is still open ("NIEROZLICZONE-S/Z&lt;year&gt;").</summary>
    [Collection("Eden")]
    public class F1FeePayerSearchTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Types the text in the payers' search box and presses Enter there (the column script of szukaj, routine 3); the
        /// payers' numbers then listed, in the grid's order.</summary>
        private static string Search(MyControlPanel panel, string text)
        {
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "OPL31_szukaj").Text = text;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(3, "szukaj"); return true; });
            var controller = panel.ControlPanelController;
            return string.Join(",", Enumerable.Range(0, controller.Count)
                .Select(i => { controller.Position = i; return Convert.ToString(controller.GetCellValue("nr_uzytk")); }));
        }

        private static long Payer(string number, string name, string address = null) => F1AlgorTests.Id(
            "INSERT INTO wpx_oplaty_uzytkownik (nr_uzytk, nazwa1, adres) VALUES (:n, :a, :d)", "n", number, "a", name, "d", (object)address ?? DBNull.Value);

        [Fact]
        public void Opl31SearchListsThePayersWhoseDetailsMatchTheTextTypedAndAllForNoText()
        {
            F1AlgorTests.LogIn();
            Payer("QFT-1", "Wodociągi Qfxa");
            Payer("QFT-2", "Mleczarnia", "ul. QFXA(7");
            Payer("QFT-3", "Piekarnia Qfxb");
            var panel = F1AlgorTests.OpenPanel("MMF1OPL31", "OPL31");
            EdenHost.Dialogs.Clear();

            // Any of the payer's details, case aside.
            Assert.Equal("QFT-1,QFT-2", Search(panel, "qfxa"));
            // A valid pattern is a pattern; one that is not is taken literally.
            Assert.Equal("QFT-1,QFT-3", Search(panel, "wodoc|piekar"));
            Assert.Equal("QFT-2", Search(panel, "qfxa(7"));
            // No text lists every payer.
            Search(panel, "");
            Assert.Equal(Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM wpx_oplaty_uzytkownik")), (long)panel.ControlPanelController.Count);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Opl31SearchFindsThePayersOfASewerAndThoseWhoseYearsFeesOfATypeAreUnsettled()
        {
            F1AlgorTests.LogIn();
            var fixedSewer = Payer("QFS-1", "Stały");
            var variableSewer = Payer("QFS-2", "Zmienny");
            var otherSewer = Payer("QFS-3", "Inna zlewnia");
            EdenHost.Execute("INSERT INTO wpx_oplaty_ewidencja (id_wpx_oplaty_uzytkownik, oddz, zlew) VALUES (:a, 'T9', 'ZQ31'), (:c, 'T9', 'ZQ32')",
                "a", fixedSewer, "c", otherSewer);
            EdenHost.Execute("INSERT INTO wpx_oplaty_ewidencja_zmienne (id_wpx_oplaty_uzytkownik, oddz, zlew) VALUES (:b, 'T9', 'ZQ31'), (:c, 'T9', 'ZQ33')",
                "b", variableSewer, "c", otherSewer);

            var paid = Payer("QFU-1", "Zapłacone");
            var owing = Payer("QFU-2", "Zalega");
            var marked = Payer("QFU-3", "Oznaczone");
            var owingVariable = Payer("QFU-4", "Zalega zmienne");
            var owingEarlier = Payer("QFU-5", "Zalegało rok wcześniej");
            EdenHost.Execute("INSERT INTO wpx_oplaty_uzytkownik_rozlicz (id_wpx_oplaty_uzytkownik, typ_oplaty, rok_info, opera, kwota, kwota_bank, icolor) VALUES " +
                "(:p, 'S', 2041, 1, 100, NULL, NULL), (:p, 'S', 2041, 2, NULL, 100, NULL), " +
                "(:o, 'S', 2041, 1, 100, NULL, NULL), (:o, 'S', 2041, 2, NULL, 40, NULL), " +
                "(:m, 'S', 2041, 1, 80, NULL, NULL), (:m, 'S', 2041, 2, NULL, 80, 14), " +
                "(:v, 'Z', 2041, 1, 50, NULL, NULL), (:v, 'S', 2041, 1, 20, NULL, NULL), (:v, 'S', 2041, 2, NULL, 25, NULL), " +
                "(:e, 'S', 2040, 1, 70, NULL, NULL)",
                "p", paid, "o", owing, "m", marked, "v", owingVariable, "e", owingEarlier);
            var panel = F1AlgorTests.OpenPanel("MMF1OPL31", "OPL31");
            EdenHost.Dialogs.Clear();

            // A fixed or a variable register in the sewer, in either spelling of the word.
            Assert.Equal("QFS-1,QFS-2", Search(panel, "zlewnia ZQ31"));
            Assert.Equal("QFS-3", Search(panel, "ZLEWNIA ZQ33"));
            // Charges above the bank payments, or an entry marked, in the year and fee type asked; the other type or year not.
            Assert.Equal("QFU-2,QFU-3", Search(panel, "NIEROZLICZONE-S2041"));
            Assert.Equal("QFU-4", Search(panel, "NIEROZLICZONE-Z2041"));
            Assert.Equal("QFU-5", Search(panel, "NIEROZLICZONE-S2040"));
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            panel.MyForm.Dispose();
        }
    }
}
