/*
 * Tests two rules of the gratings' letters, each run through its column, with the edit cancelled
 * afterwards so every call starts from the stored letter. On PRR07P, a different template version
 * asks whether to replace sections A to H and replaces them only on Yes, while choosing the
 * letter's own version asks nothing. On PRR01OFERT, an item chosen on a table line fills that
 * line's name and unit. The inserted letters, lines and their orders or offers are deleted child
 * first in each finally block.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' letters' rules, run from their columns: an order letter's template version (PRR07P below PRR07), an offer letter's table's item (PRR01OFERT below PRR01P).</summary>
    [Collection("Eden")]
    public class M1GratingLetterRulesTests
    {
        /// <summary>
        /// Joins the recorded dialog texts for assertion messages and for the Contains check on the
        /// version question.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Adds RETURNING id to a single INSERT and reads the new id as long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Begins editing the letter, runs the version's routine 1, sets the version, runs its routine 3 answering as given and returns the sections' texts A, B and H (the edit cancelled).</summary>
        private static string ChooseVersion(MyControlPanel letters, object letter, object version, string answer)
        {
            var controller = letters.ControlPanelController;
            EdenPanels.SelectRow(letters, "id", letter);
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "id_kr_szablony_teksty");
                controller.SetCellValue("id_kr_szablony_teksty", version);
                controller.RunAlgorCv(3, "id_kr_szablony_teksty");
                // The three section ids are read as invariant text and joined with spaces, giving
                // for example "1 2 8" for the stored letter.
                var text = string.Join(" ", Array.ConvertAll(new[] { "id_kr_teksty_a", "id_kr_teksty_b", "id_kr_teksty_h" },
                    f => Convert.ToString(controller.GetCellValue(f), CultureInfo.InvariantCulture)));
                // Cancelling lets the next call start again from the letter's stored sections.
                controller.CancelEdit();
                return text;
            }, answer);
        }

        [Fact]
        public void Prr07pAnotherTemplateVersionReplacesTheLettersSectionsOnlyWhenTheUserAgrees()
        {
            EdenHost.Connect();
            var old = Id("INSERT INTO kraty.kr_szablony_teksty (wersja, id_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_h) VALUES ('W1', 1, 2, 8)");
            var next = Id("INSERT INTO kraty.kr_szablony_teksty (wersja, id_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_h) VALUES ('W2', 11, 12, 18)");
            var order = Id("INSERT INTO kraty.kro_zamowienia (rok_kal, lpkmk_z, status) VALUES (2026, 8, 'A')");
            // The letter starts on version W1 with sections 1, 2 and 8, the same as W1's own.
            var letter = Id("INSERT INTO kraty.kro_zamowienia_ofer (id_kro_zamowienia, rodzaj, id_kr_szablony_teksty, id_kr_teksty_a, id_kr_teksty_b, id_kr_teksty_h) " +
                "VALUES (:z, 'Z', :w, 1, 2, 8)", "z", order, "w", old);
            var panel = M1Shipped.Open("edenprr07pw", "PRR07");
            try
            {
                EdenPanels.SelectRow(panel, "id", order);
                // The letters panel is taken as the PRR07 form's bottom control rather than opened
                // as a tab.
                var letters = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel, "PRR07P");
                EdenHost.Dialogs.Clear();

                // Answering No keeps 1 2 8, but the question must still have been asked.
                var kept = ChooseVersion(letters, letter, next, "No");
                Assert.Contains("Nastąpiła zmiana Wersji szablonu - zmienić opisy Punktów A - H?", Dialogs);
                // Answering Yes takes W2's sections 11, 12 and 18.
                var replaced = ChooseVersion(letters, letter, next, "Yes");
                // Clearing here makes the final count cover only the call that uses the letter's
                // own version.
                EdenHost.Dialogs.Clear();
                // The version the letter has asks nothing.
                var same = ChooseVersion(letters, letter, old, "Yes");

                Assert.Equal("1 2 8", kept);
                Assert.Equal("11 12 18", replaced);
                Assert.Equal("1 2 8", same);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zamowienia_ofer WHERE id = :l; DELETE FROM kraty.kro_zamowienia WHERE id = :z", "l", letter, "z", order);
            }
        }

        [Fact]
        public void Prr01ofertAnItemChosenOnTheLettersTableGivesItsNameAndUnit()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('KR-30', 'Krata pomostowa 30x30', :j)", "j", unit);
            var offer = Id("INSERT INTO kraty.kro_zlec (status) VALUES (0)");
            var letter = Id("INSERT INTO kraty.kro_zlec_ofer (id_kro_zlec, rodzaj, tabela) VALUES (:o, 'O', 1)", "o", offer);
            var line = Id("INSERT INTO kraty.kro_zlec_ofer_t (id_kro_zlec_ofer, lporz, nazwa) VALUES (:l, 1, 'stara')", "l", letter);
            var panel = M1Shipped.Open("edenprr01oft", "PRR01");
            try
            {
                EdenPanels.SelectRow(panel, "id", offer);
                // The table is two tabs down: first the offer's PRR01P letters, then the chosen
                // letter's PRR01OFERT.
                var letters = EdenPanels.ShowTab(panel, "PRR01P");
                EdenPanels.SelectRow(letters, "id", letter);
                var table = EdenPanels.ShowTab(letters, "PRR01OFERT");
                var controller = table.ControlPanelController;
                EdenPanels.SelectRow(table, "id", line);
                EdenHost.Dialogs.Clear();
                var text = EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("id_mg_slin", item);
                    controller.RunAlgorCv(3, "id_mg_slin");
                    var read = controller.GetCellValue("nazwa") + " " + controller.GetCellValue("id_mg_jmiar");
                    controller.CancelEdit();
                    return read;
                }, "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The unit column gives the unit's id, so the item's name is followed by the
                // inserted unit's id.
                Assert.Equal("Krata pomostowa 30x30 " + unit, text);
            }
            finally
            {
                panel.MyForm.Dispose();
                // The table line, the letter and the offer are deleted in that order, so no
                // deleted row is still referenced.
                EdenHost.Execute("DELETE FROM kraty.kro_zlec_ofer_t WHERE id = :t; DELETE FROM kraty.kro_zlec_ofer WHERE id = :l; DELETE FROM kraty.kro_zlec WHERE id = :o",
                    "t", line, "l", letter, "o", offer);
            }
        }
    }
}
