/*
 * Adds the pending amounts kw_f, kw_z and kw_o to the running totals only when kw_f and kw_z
 * differ, and adds their difference to skw_f or skw_z. It then calls DruP with the current row for
 * j of 0 and 1, plus a balance row, and flips the row style. The pending amounts are cleared in
 * every case.
 */
using Microsoft.CSharp;
using QualaTro.Algor;
namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05: ReportBase
    {
        public void A02()   
        {
            if (kw_f != kw_z)
            {
                ko_f = ko_f + kw_f;
                ko_z = ko_z + kw_z;
                ko_o = ko_o + kw_o;
                // Only the larger side's sum grows, e.g. kw_f 100 and kw_z 40 adds 60 to skw_f.
                if (kw_f > kw_z)
                {
                    skw_f = skw_f + kw_f - kw_z;
                }
                else
                {
                    skw_z = skw_z + kw_z - kw_f;
                }
                b = lp_2z > 0 ? lp_2f : 0;
                for (int j = 0; j < 2; j++)
                {
                    AutoMin(j);
                    // lp_3 rises after each printed group, so this block runs only for the first
                    // group. Its inner loop runs once, with i equal to j.
                    if (lp_3 == 0)
                    {
                        for (int i = j; i <= j; i++)
                        {
                            AutoMin(i);
                            DruY("c01", t2[0], t2[18]);
                            LineMove(-1,"c01");                          
                            DruY("p10", "", "", "", "", "", "", "","");
                            if (i == 0)
                                DruP(p_1);
                        }
                    }
                    DruP(p_1,t2[4], t2[1], t2[16], t2[17], t2[5], t2[30], kw_f, kw_z);
                    if (kw_f > kw_z)
                    {
                        // The balance row is printed only when lp_2z exceeds 1.
                        if (lp_2z > 1)
                            DruP("p20", "", "", "", "", "Saldo fak.", "", (kw_f - kw_z), "");
                    }
                    else if (kw_f < kw_z)
                    {
                        if (lp_2z > 1)
                            DruP("p20", "", "", "", "", "Saldo fak.", "", "", (kw_z - kw_f));
                    }
                    else
                    {
                        LineMove(-1,"p20");
                        DruY("p20", "", "", "", "", "", "", "","");
                    }
                }
                // Toggling colp alternates p_1 between "p01" and "p11" for the next group.
                colp = !colp;
                p_1 = colp ? "p01" : "p11";
                lp_3 = lp_3 + 1;
            }
            // This reset also runs when the amounts were equal, so that group's values are
            // dropped.
            lp_2 = 0;
            kw_f = 0M;
            kw_z = 0M;
            kw_o = 0M;
        }
    }
}
