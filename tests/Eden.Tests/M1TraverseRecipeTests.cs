/*
 * Checks that OCR06's recipe spec, opened under one hanging, lists only that hanging's recipe
 * lines and draws the number of its traverse. The test seeds one traverse, two hangings on it and
 * one recipe for each hanging. It then opens OCR06 and its OCR06RECEPTURA spec for the first
 * hanging, and reads both the grid cells and the texts the spec's picture box paints.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The recipe of a traverse to send (OCR06RECEPTURA below OCR06): its lines and the traverse's number drawn above them.</summary>
    [Collection("Eden")]
    public class M1TraverseRecipeTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Ocr06RecepturaListsTheHangingsRecipeAndDrawsItsTraversesNumber()
        {
            EdenHost.Connect();
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (4807)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", traverse);
            var other = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa) VALUES (:t)", "t", traverse);
            EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_receptura (id_oc_podwieszanie, numer, nazwa, t_trawienie) VALUES (:h, 'R-48', 'Drobnica', 12), " +
                "(:o, 'R-49', 'Inna', 3)", "h", hanging, "o", other);
            var panel = M1Shipped.Open("edenocr06r", "OCR06");
            var recipe = M1Shipped.Spec(panel, hanging, "M1OCR06RECEPTURA", "OCR06RECEPTURA");
            // Pending window messages are processed so the spec has loaded and painted before it
            // is read.
            Application.DoEvents();

            var c = recipe.ControlPanelController;
            // Only R-48 may be listed; the other hanging's R-49 must not appear.
            Assert.Equal("R-48;Drobnica;12", string.Join(" | ", Enumerable.Range(0, c.Count).Select(i =>
                c.GetCellValue(i, "numer") + ";" + c.GetCellValue(i, "nazwa") + ";" + Convert.ToDecimal(c.GetCellValue(i, "t_trawienie")))));
            // Painted texts are trimmed, then both the label and the traverse number 4807 must be
            // among them.
            var drawn = recipe.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel.Trim()).ToList();
            Assert.Contains("Numer trawersy", drawn);
            Assert.Contains("4807", drawn);
            panel.MyForm.Dispose();
        }
    }
}
