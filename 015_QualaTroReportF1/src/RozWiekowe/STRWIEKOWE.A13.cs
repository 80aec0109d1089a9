/*
 * Prints one account row from the shared tw3 accumulator and then clears it, so tw3 must be filled
 * before each call.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        public void A13()
        {
            kon3 = Substring(tw3[0], 0, dl_konta);

            // Summary mode folds elements 7 to 12 into one total, while detail mode prints them
            // separately.
            if (zbiorczy)
                DruP("z09", kon3, "", "", "", "", "", "", "", tw3[18], tw3[5], tw3[7] + tw3[8] + tw3[9] + tw3[10] + tw3[11] + tw3[12], "", "");
            else
                DruP("p09", kon3, "", "", "", "", "", tw3[5], tw3[6], tw3[7], tw3[8], tw3[9], tw3[10], tw3[11], tw3[12]);
            tw3 = Tabl(new Object[] { "", "", "", "", "", 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, "", "", 0, 0, 0, 0M, "", "", 0, 0, 0 });
        }
    }
}
