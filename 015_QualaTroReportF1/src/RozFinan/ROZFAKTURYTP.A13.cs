/*
 * Closes a level-3 group: prints its summary or an empty line for nz "N" or "Z", adds its totals
 * into the level-4 totals, then resets and advances the counters.
 */
using QualaTro;
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A13()
        {
            if (nz == "N")
            {
                // Only groups with more than one row get a summary of columns 8, 9 and their
                // difference.
                if (lp_3>1)
                    DruP(p03, "", "", "", "", "", "", "", "Razem", t3n[8], t3n[9], t3n[8]-t3n[9]);
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "", ""); // Technical print line
                };
                // The first group (lp_4 of 0) is copied into the level-4 totals; later groups are
                // summed into them.
                if (lp_4==0) 
                    t4n=TablCopy(t3n);
                else
                    t4n=TablSum(t4n, t3n);
            };
            if (nz == "Z")
            {
                if (lp_3>1)
                    DruY(p03, "", "", "", "", "", "", "", "Razem", t3z[8], t3z[9], t3z[8]-t3z[9]);
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "", "", "", "", "", "", ""); // Technical print line
                };
                if (lp_4==0) 
                    t4z=TablCopy(t3z);
                else
                    t4z=TablSum(t4z, t3z);
            };
            // The next group counts its rows from zero, and lp_4 above 0 makes its totals sum.
            lp_3=0;
            lp_4++;
        }
    }
}
