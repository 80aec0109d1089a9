/*
 * Builds one report row, adding the t[7] value to the front of its description only when it
 * differs from the previous row's.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR05DRUWZ : ReportBase
    {
        public void A01()
        {
            if (pz != t[7])
            {
                t[8] = t[7] + " " + t[8];
                // Storing t[7] in pz keeps following rows with the same value from repeating the
                // prefix.
                pz = t[7];
            }

            opis = t[8] + " " + t[9];

            DruY("p01", t[0], t[1] + t[6], t[2], t[3], t[4], opis);
            t2 = TablSum(t2, t);
        }

    }
}
