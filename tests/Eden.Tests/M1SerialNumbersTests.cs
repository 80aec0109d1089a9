/*
 * Checks that serial-number panels compute the last number from the first number and a piece
 * count. The warehouse panel MR01PSER is tried first, then the sales panel SR03SER on the same
 * line. LastNumber adds a row, sets both cells, runs column routine 3 for sztuk, reads
 * nr_seryjny_do and cancels the edit. The finally block still deletes the line's mg_serie rows
 * along with its document, store and register.
 */
using System;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A document line's serial numbers (MR01PSER below a warehouse document's line, SR03SER below a sales line): the first number and the pieces give the last.</summary>
    [Collection("Eden")]
    public class M1SerialNumbersTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static object LastNumber(MyControlPanel serials, string first, int pieces)
        {
            var c = serials.ControlPanelController;
            EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
            c.SetCellValue("nr_seryjny_od", first);
            c.SetCellValue("sztuk", (short)pieces);
            c.RunAlgorCv(3, "sztuk");
            var last = c.GetCellValue("nr_seryjny_do");
            c.CancelEdit();
            return last;
        }

        [Fact]
        public void Mr01pserAndSr03serCountTheLastSerialNumberOnFromTheFirst()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('SN', 9611)");
            // The document's kind is the lowest existing mg_dowody id.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, ilosc) VALUES (:d, 1, '1', 5)", "d", document);
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa) VALUES ('SN', 'Sprzedaż')");
            var documents = M1Shipped.Open("edenmr01pser", "MR01");
            try
            {
                var lines = M1Shipped.Spec(documents, document, "M1MR01SPEC", "MR01SPEC");
                EdenPanels.SelectRow(lines, "id", line);
                var serials = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines, "MR01PSER");
                // AB0095 with 4 pieces runs 95, 96, 97, 98.
                Assert.Equal("AB0098", LastNumber(serials, "AB0095", 4));
                // 998, 999, 1000: the number grows past its three digits.
                Assert.Equal("X-1000", LastNumber(serials, "X-998", 3));
                // The MR01 form is closed before SR03 opens on the same data.
                documents.MyForm.Dispose();

                // The same line as a sales document's, on the lines' tab below its document on SR03.
                EdenHost.Execute("UPDATE mg_velsavik SET id_mg_rejestry = :r WHERE id = :d", "r", register, "d", document);
                var sr03 = M1Shipped.Tab("SR03");
                EdenPanels.SelectRow(sr03, "id", document);
                var sales = EdenPanels.ShowTab(sr03, "SR03POZ");
                EdenPanels.SelectRow(sales, "id", line);
                // SN-01 with 7 pieces ends at SN-07, keeping two digits.
                Assert.Equal("SN-07", LastNumber((MyControlPanel)DalvofenBuilder.FindBottomControl(sales, "SR03SER"), "SN-01", 7));
                sr03.MyForm.Dispose();
            }
            finally
            {
                // Rows are removed in dependency order: serials, line, document, then store and
                // register.
                EdenHost.Execute("DELETE FROM mg_serie WHERE id_mg_velsavik_pozycje = :l; DELETE FROM mg_velsavik_pozycje WHERE id = :l; DELETE FROM mg_velsavik WHERE id = :d; " +
                    "DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_rejestry WHERE id = :r", "l", line, "d", document, "m", store, "r", register);
            }
        }
    }
}
