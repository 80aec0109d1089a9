using Xunit;

namespace Eden.Tests
{
    /// <summary>S1's classification of fixed assets by year entered on its panel (349b) and taken by the classification in use.</summary>
    [Collection("Eden")]
    public class S1ClassificationByYearEnteredTests
    {
        /// <summary>A code of the 2016 classification typed on Słowniki > Klasyfikacja KŚT wg lat: "Dopisz klasyfikację KŚT 2016" on
        /// Klasyfikacja KŚT adds it to the classification in use with its rate, not yet in force.</summary>
        [Fact]
        public void ACodeOfThe2016ClassificationEnteredIsAddedToTheClassificationInUse()
        {
            var years = S1ReportTests.Open("edenkstrok", "MMS1TS04ROK", "TS04ROK");
            F1LedgerDictionariesRegistersTests.Add(years, "prrmm", "2016", "kods", "R49-1", "opis", "Wiaty magazynowe", "stawka", 4.5m);
            years.MyForm.Dispose();

            var classification = EdenPanels.OpenModuleTab("MMMODS1", "MMS1TS04", "TS04");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(classification, "TBTS04KST2016", "Yes", "OK");

            Assert.Contains("Klasyfikacja 2016 została dopisana", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("R49-1 Wiaty magazynowe 4.5 2016 False", EdenHost.Scalar(
                "SELECT concat_ws(' ', kods, opis, stawka, prrmm, CASE WHEN stat THEN 'True' ELSE 'False' END) FROM st_kst WHERE kods = 'R49-1'"));
            classification.MyForm.Dispose();
        }
    }
}
