/*
 * Ends a group of rows: prints its p02 summary line, or an empty one when lp_2 is 1 or less, then
 * adds t2 into the N or Z total table.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
    public partial class KONTRROZFAK : ReportBase
    {
        public void A02()
		{
            naz_kon = t2[11];
            // Caps the name at 50 characters, so a 60-character name keeps only its first 50.
            if (Length(naz_kon) > 50) naz_kon = Substring(naz_kon, 0, 50);
            nz = t2[0];
            if (lp_2 > 1)
            {
                // The last column is t2[8] minus t2[9]; for example, 100 and 40 print 60.
                DruP("p02", t2[10], "", "", "", naz_kon, "", "", "", t2[8], t2[9], t2[8] - t2[9]);
            }
            else
            {
                // Steps back one line before printing the empty p02.
                LineMove(-1, "p02");
                DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            // Resets the counter for the next group.
            lp_2 = 0;
            if (nz == "N")
            {
                if (lp_3 == 0)
                {
                    t3n = TablCopy(t2);
                }
                else
                {
                    t3n = TablSum(t3n, t2);
                }
            }
            if (nz == "Z")
            {
                if (lp_3 == 0)
                {
                    t3z = TablCopy(t2);
                }
                else
                {
                    t3z = TablSum(t3z, t2);
                }
            }
            // While lp_3 is zero, t2 is copied into the total rather than summed.
            lp_3 = lp_3 + 1;
        }
    }
}
