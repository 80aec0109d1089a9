/*
 * Closes one group: adds the group's kw_ amounts to the ko_ totals and carries the f/z difference
 * into skw_f or skw_z. When lp_2z is positive and lp_2f nonzero, it passes the totals and balance
 * to DruP. It then zeroes the group state and flips colp.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {

        public void A02()
        {



            ko_f += kw_f;
            ko_z += kw_z;
            ko_o += kw_o;

            // Only the positive difference is carried; e.g. kw_f 100 and kw_z 30 add 70 to skw_f,
            // while equal amounts add zero to skw_z.
            if (kw_f > kw_z)
            {
                skw_f = skw_f + kw_f - kw_z;
            }
            else
            {
                skw_z = skw_z + kw_z - kw_f;
            }

            b = lp_2z > 0 ? lp_2f : 0;

            if (b != 0)
            {
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);


                    // The "Razem fak." line is written only when lp_2z exceeds one.
                    if (lp_2z > 1)
                    {
                        DruP("p01", "", "", "", "", "Razem fak.", "", kw_f, kw_z, "");
                    }

                    if (kw_f > kw_z)
                    {
                        DruP("p20", "", "", "", "", "Saldo fak.", "", kw_f - kw_z, "", "");
                    }
                    else
                    {
                        if (kw_f < kw_z)
                        {
                            DruP("p20", "", "", "", "", "Saldo fak.", "", "", kw_z - kw_f, "");
                        }
                        else
                        {
                            // With equal amounts there is no balance to show, so the p20 line is
                            // handled by LineMove and DruY with empty fields.
                            LineMove(-1, "p20");
                            DruY("p20", "", "", "", "", "", "", "", "", "");
                        }
                    }
                }
            }
            lp_2 = 0;

            // These resets come after the output, which still reads the kw_ values.
            kw_f = 0.0m;
            kw_z = 0.0m;
            kw_o = 0.0m;
            // colp alternates on each call, so p_1 switches between "p01" and "p11".
            colp = !colp;
            p_1 = colp ? "p01" : "p11";
            lp_3 = lp_3 + 1;
        }

    }
}
