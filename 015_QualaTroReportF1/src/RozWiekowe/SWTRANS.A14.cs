/*
 * Builds one "Razem" row from values in tw4 and passes it to DruP.
 */
namespace QualaTro.Report.F1.RozWiekowe
{
    using QualaTro.Algor;
    using QualaTro.Report.F1;
    
    public partial class SWTRANS : ReportBase
    {
        public void A14()
        {
            // tw4 elements 18 and 5 pass through unchanged, while elements 7 to 12 are summed into
            // one value.
            this.DruP("z09", "Razem", "", "", "", "", "", "", "", tw4[18], tw4[5], tw4[7] + tw4[8] + tw4[9] + tw4[10] + tw4[11] + tw4[12], "", "");
        }
    }
}
