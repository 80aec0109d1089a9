/*
 * Prints one report line from t2 using layout p04 or p14, and in mode R, when t2[20] or t2[21] is
 * nonzero, adds a labelled difference row to the printout and to the SUMAR and SUMAR= entries.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class PRZYCHROZRCH : ReportBase
    {

        public void A02()
        {
            lp = 0;
            dr = "p04";
            if (nazwa_long_xls) { dr = "p14"; }

            if (przroz == "P")
            {
                DruP(dr, "", t2[27], ToString(t2[11]) + "/" + ToString(t2[30]), t2[25] + " %" + " / " + t2[26], "", "", "");
            }
            else
            {
                // For any przroz other than P, the extra column is t2[22] minus t2[23]; for
                // example, 100 and 30 give 70.
                DruP(dr, "", t2[27], ToString(t2[11]) + "/" + ToString(t2[30]), t2[25] + " %" + "   Netto", "", t2[22] - t2[23], "");
            }

            c = t2[20] != 0 || t2[21] != 0;
            // A row with both t2[20] and t2[21] at zero is skipped.
            s = c && przroz == "R";

            if (s)
            {
                DruP("p07", "", "", "", "", "Różnice przeceny", t2[20], t2[21], t2[20] - t2[21]);
                DTVAdd("SUMAR", "Różnice przeceny", t2[20], t2[21], t2[20] - t2[21]);
                DTVAdd("SUMAR=", "Różnice przeceny", t2[20], t2[21], t2[20] - t2[21]);
            }
            // t2 is replaced only after every read above.
            t2 = SqlZerujT(t2);
        }
    }
}
