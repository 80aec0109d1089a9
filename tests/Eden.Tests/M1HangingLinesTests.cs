using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A hanging's panes below OCR03: the receipt lines waiting for galvanizing (OCR03SPEC) and the lines on the hanging
    /// (OCR03SPEC2); the waiting line's customer requirements shown in OCR03SPEC_T00.</summary>
    [Collection("Eden")]
    public class M1HangingLinesTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static string Requirements(MyControlPanel spec) =>
            spec.ToolStrips.SelectMany(t => t.Items.OfType<ToolStripTextBox>()).Single(i => i.Name == "OCR03SPEC_T00").Text;

        [Fact]
        public void Ocr03PanesListTheWaitingLinesAndTheHangingsLinesWithTheirRequirements()
        {
            EdenHost.Connect();
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, wymagania) VALUES (2032, 911, 'Bez otworów')");
            var other = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, wymagania) VALUES (2032, 912, 'Grubość 85 µm')");
            var waiting = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa) VALUES (:r, 1, 'Belka')", "r", receipt);
            var hung = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa) VALUES (:r, 1, 'Słup')", "r", other);
            var traverse = Id("INSERT INTO ocynk.sl_trawersa (numer) VALUES (58)");
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (id_sl_trawersa, data_start) VALUES (:t, now())", "t", traverse);
            var line = Id("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc_kg) VALUES (:h, :s, 120.5)", "h", hanging, "s", hung);
            var panel = M1Shipped.Open("edenocr03spec", "OCR03");
            try
            {
                EdenPanels.SelectRow(panel, "id", hanging);
                var waitingPane = EdenPanels.ShowTab(panel, "OCR03SPEC");
                Assert.True(waitingPane.ControlPanelController.Find("id", hung) < 0);
                EdenPanels.SelectRow(waitingPane, "id", waiting);
                Application.DoEvents();
                Assert.Equal("Bez otworów", Requirements(waitingPane));

                // The hanging's own lines: only those on this hanging.
                var onTraverse = EdenPanels.ShowTab(panel, "OCR03SPEC2");
                Application.DoEvents();
                Assert.Equal(1, onTraverse.ControlPanelController.Count);
                Assert.Equal(line, Convert.ToInt64(onTraverse.ControlPanelController.GetCellValue("id")));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
