using System;
using System.IO;
using Eden.Src.Gui;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 ExcelKosztorys on M1's cost estimates MR02: BMR02INSERT reads a spreadsheet's lines into the chosen estimate.</summary>
    [Collection("Eden")]
    public class F1EstimateLinesImportTests
    {
        [Fact]
        public void Bmr02insertReadsTheSheetsLinesIntoTheEstimate()
        {
            EdenHost.Connect();
            var key = "F1K-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unit = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_jmiar (jmiar) VALUES (:u) RETURNING id", "u", key));
            var item = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, pkwiu) VALUES (:i, 'Kratka pomostowa', :j, '25.11') RETURNING id", "i", key, "j", unit));
            var estimate = Convert.ToInt64(EdenHost.Scalar("INSERT INTO mg_kosztorys (numer) VALUES ('F1K') RETURNING id"));
            var directory = F1LedgerImportsAndLettersTests.TempDirectory();
            var file = Path.Combine(directory, "kosztorys.xlsx");
            // A heading row, an item by its index (its name and unit taken), a line named with its unit, a row with no number.
            var workbook = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Create(1);
            workbook.Worksheets[0].ImportArray(new object[,] { { "lp", "indeks", "nazwa", "j.m.", "ilość", "cena" }, { 1, key, "", "", 4, 12.5 }, { 2, "", "Montaż", key, 1, 300 }, { "", "pusty", "", "", "", "" } }, 1, 1);
            workbook.SaveAs(file);
            workbook.Close();
            // The host keeps an earlier script's date columns of a sheet (XlsHelper); this job sets none.
            Eden.Src.AlgorEngine.XlsHelper.XlsSetDateColumns("0");
            var panel = M1Shipped.Open("edenbmr02insert", "MR02");
            try
            {
                EdenPanels.SelectRow(panel, "id", estimate);
                var button = (IEdenClickable)EdenPanels.FindItem(panel, "F1BMR02INSERT");
                EdenHost.Dialogs.Clear();
                F1LedgerImportsAndLettersTests.Choosing(file, () => typeof(EdenControlsEventMethods).GetMethod(button.ClickFun, new[] { typeof(object), typeof(string) })
                    .Invoke(null, new object[] { button, button.ClickPar }));
                Assert.Contains("Wczytywanie zakończone", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("1 Kratka pomostowa 4 12.5 true 25.11|2 Montaż 1 300 none ", EdenHost.Scalar(
                    "SELECT string_agg(concat_ws(' ', lporz, nazwa, ilosc::float8, cena0::float8, coalesce((id_mg_slin = :s)::text, 'none'), coalesce(pkwiu, '')) || " +
                    "CASE WHEN id_mg_jmiar = :j THEN '' ELSE '?' END, '|' ORDER BY lporz) FROM mg_kosztorys_poz WHERE id_mg_kosztorys = :k",
                    "s", item, "j", unit, "k", estimate));
            }
            finally
            {
                panel.MyForm.Dispose();
                Directory.Delete(directory, true);
            }
        }
    }
}
