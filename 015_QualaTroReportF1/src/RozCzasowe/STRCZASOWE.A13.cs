/*
 * Prints a p09 line from the start of tw3[0] and the nine values tw3[5] to tw3[13], then blanks
 * tw3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
    {
    public partial class STRCZASOWE : ReportBase
        {
        public void A13()
            {
            kon3 = Substring(tw3[0], 0, dl_konta);
            DruP("p09", kon3, "", "", "", "", "", tw3[5], tw3[6], tw3[7], tw3[8], tw3[9], tw3[10], tw3[11], tw3[12], tw3[13]);
            // Refills tw3 with five empty strings and nine zeros, so the values just printed do
            // not carry into the next line.
            tw3 = Tabl("", "", "", "", "", 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M, 0.00M);
            }
        }
    }
