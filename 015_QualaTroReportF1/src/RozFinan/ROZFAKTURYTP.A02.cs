/*
 * Closes one group held in t2: prints its closing line on p02, then adds t2 into t3n or t3z,
 * chosen by its first field.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP: ReportBase
    {
        public void A02()
        {
        nz = t2[0];
        fl_nag = false;
        naz_kon = t2[11];
        nip = t2[14];
        // Only when lp_2 exceeds one does the line carry values, with fields 8 minus 9, e.g. 100 −
        // 30 gives 70.
        if (lp_2 > 1)
            {
        DruY(p02, t2[0], "", "", "", "", "", "", t2[7], t2[15], t2[8] - t2[9], "", "");
            }
        else
        {
            LineMove(-1, "p02");
        DruP(p02, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
        }
        // Resets the count for the next group.
        lp_2 = 0;
        if (nz == "N")
            {
            // While lp_3 is zero the table is copied, not summed.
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
        // lp_3 counts every call, whichever table took t2.
        lp_3 = lp_3 + 1;
        return;
        }
    }
}
