using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing release lines OCR05SPEC below OCR05 (button "Pozycje wydania"): a line is a return of goods not
    /// galvanized (`zwrot`) or a part release (`czesc`), not both (OCR05SPEC's A09; 228_m1_galvanizing_release_returns.sql).</summary>
    [Collection("Eden")]
    public class M1GalvanizingReleaseReturnsTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static bool Save(MyControlPanel panel)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return !panel.ControlPanelController.IsEdit;
        }

        [Fact]
        public void Ocr05specSavesAReturnLineAndRefusesOneBothReturnedAndPartlyReleased()
        {
            EdenHost.Connect();
            var release = Id("INSERT INTO ocynk.oc_wydanie (status, icolor, rok_kal) VALUES (0, 1, 2031)");
            var line = Id("INSERT INTO ocynk.oc_wydanie_spec (id_oc_wydanie, lporz, nazwa, ilosc, odliczyc, ilosc_kg) VALUES (:w, 1, 'Balustrada', 50, 5, 45)", "w", release);
            var master = M1Shipped.Open("edenocr05zwrot", "OCR05");
            try
            {
                var lines = M1Shipped.Spec(master, release, "M1OCR05SPEC", "OCR05SPEC");
                EdenPanels.SelectRow(lines, "id", line);
                var controller = lines.ControlPanelController;
                controller.BeginEdit();
                Assert.True(controller.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                controller.SetCellValue("zwrot", true);
                controller.SetCellValue("czesc", true);
                Assert.False(Save(lines));
                Assert.Contains("Nie można jednocześnie zaznaczyć 'Wydania częściowego' i 'Zwrot towaru'", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("false:false", EdenHost.Scalar("SELECT zwrot || ':' || czesc FROM ocynk.oc_wydanie_spec WHERE id = :l", "l", line));

                controller.SetCellValue("czesc", false);
                Assert.True(Save(lines), string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("true:false", EdenHost.Scalar("SELECT zwrot || ':' || czesc FROM ocynk.oc_wydanie_spec WHERE id = :l", "l", line));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_wydanie_spec WHERE id_oc_wydanie = :w; DELETE FROM ocynk.oc_wydanie WHERE id = :w", "w", release);
            }
        }
    }
}
