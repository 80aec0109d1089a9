/*
 * Sends one "Razem" row, keyed "z09", to DruP, with eight blank fields, three values taken from
 * tw4, then two blanks.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class PWTRANS : ReportBase
    {

        public void A14()
        {
            // The last value adds tw4 slots 7 through 12, so slot 6 is left out of it.
            DruP("z09", "Razem", "", "", "", "", "", "", "",
                tw4[18],
                tw4[5],
                tw4[7] + tw4[8] +
                tw4[9] +
                tw4[10] +
                tw4[11] +
                tw4[12],
                "", "");
        }
    }
}
