/*
 * Closes one group of the report: it writes a "Razem" row from the group's columns 8 and 9 and
 * their difference, then adds the group's totals into the next-level totals. The nz value selects
 * the N or Z pair of tables; lp_3 and lp_4 drive the choices and are updated at the end.
 */
using QualaTro.Algor;



namespace QualaTro.Report.F1.RozPln
{ 
    public partial class ROZFAKTURY : ReportBase
    {
        public void A13()
        {
            if (nz == "N")
            {
                // A group with lp_3 of 1 or less gets no summary; the code moves back one line on
                // p03 and writes an empty row instead.
                if (lp_3 > 1)
                {
                    DruP(p03, "", "", "", "", "", "", "",
                          "Razem", t3n[8], t3n[9], (t3n[8] - t3n[9]));
                }
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "",
                        "", "", "", "", "", "");
                }
                // The first closed group (lp_4 == 0) seeds t4n with a copy, and later groups are
                // summed onto it.
                if (lp_4 == 0)
                    t4n = TablCopy(t3n);
                else
                    t4n = TablSum(t4n, t3n);
            }
            if (nz == "Z")
            {
                if (lp_3 > 1)
                {
                    DruY(p03, "", "", "", "", "", "", "",
                               "Razem", t3z[8], t3z[9], t3z[8] - t3z[9]);
                }
                else
                {
                    LineMove(-1, "p03");
                    DruP(p03, "", "", "", "", "", "", "",
                              "", "", "", "", "", "");
                }
                if (lp_4 == 0)
                    t4z = TablCopy(t3z);
                else
                    t4z = TablSum(t4z, t3z);
            }
            // Clearing lp_3 and advancing lp_4 makes the next call sum rather than copy.
            lp_3 = 0;
            lp_4 = lp_4 + 1;
        }
    }
}
