/*
 * Prints one row from t2 and adds it to the running total t3n or t3z, picked by the code in t2[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A12()
        {
            naz_kon = t2[11];
            nip = t2[14];
            nz = t2[0];

            // The last argument is t2[8] minus t2[9], so 100 and 40 give 60.
            DruY(p02, nz, t2[10], "", "", naz_kon, "", "", "", t2[8], t2[9], t2[8] - t2[9]);

            lp_2 = 0;
            // While lp_3 is 0 the row is copied into the total; after that it is added to it.
            if (nz == "N")
            {
                if (lp_3 == 0)
                    t3n = TablCopy(t2);
                else
                    t3n = TablSum(t3n, t2);
            }
            if (nz == "Z")
            {
                if (lp_3 == 0)
                    t3z = TablCopy(t2);
                else
                    t3z = TablSum(t3z, t2);
            }

            // One counter serves both the N and Z codes.
            lp_3 = lp_3 + 1;
        }
    }
}
