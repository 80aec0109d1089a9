/*
 * Closes one group of accumulated amounts: when kw_f and kw_z differ, it adds the three kw values
 * into the ko totals, adds their difference to the skw total of the larger side, and prints the
 * group twice through AutoMin, DruY and DruP. Afterwards it toggles the row style for the next
 * group. In every case it zeroes lp_2 and the kw values, so the next group starts empty.
 */
namespace QualaTro.Report.F1.SyreRen
{
    using QualaTro.Algor;

    public partial class SIKF06 : ReportBase
    {
        public void A02()
        {
            // Equal kw_f and kw_z skip all totals and printing and go straight to the reset.
            if (base.kw_f != base.kw_z)
            {
                base.ko_f += base.kw_f;
                base.ko_z += base.kw_z;
                base.ko_o += base.kw_o;
                if (base.kw_f > base.kw_z)
                {
                    // For example, kw_f 100 and kw_z 40 raise skw_f by 60.
                    base.skw_f = (base.skw_f + base.kw_f) - base.kw_z;
                }
                else
                {
                    base.skw_z = (base.skw_z + base.kw_z) - base.kw_f;
                }
                if ((base.lp_2z > 0) ? true : false)
                {
                    base.b = base.lp_2f;
                }
                else
                {
                    base.b = 0;
                }
                // Each of the two passes calls AutoMin with the pass index before printing.
                for (int i = 0; i < 2; i++)
                {
                    base.AutoMin(i);
                    // The header block prints only while lp_3 is zero, which holds until the first
                    // printed group bumps it at the end of this branch.
                    if ((base.lp_3 == 0) ? true : false)
                    {
                        for (int j = i; j <= i; j++)
                        {
                            base.AutoMin(j);
                            this.DruY("c01", base.t2[0], base.t2[18]);
                            base.LineMove(-1, "c01");
                            base.DruY(new object[] { "p10", "", "", "", "", "", "", "", "" });
                            if (j == 0)
                            {
                                // Only the first pass prints the extra p_1 line.
                                this.DruP(base.p_1);
                            }
                        }
                    }
                    this.DruP(base.p_1, base.t2[4], base.t2[1], base.t2[16], base.t2[17], base.t2[5], base.t2[30], base.kw_f, base.kw_z);
                    // The difference goes into the column of the larger side, and only when lp_2z
                    // exceeds 1.
                    if ((base.kw_f > base.kw_z) ? true : false)
                    {
                        if ((base.lp_2z > 1) ? true : false)
                        {
                            this.DruP("p20", "", "", "", "", "Saldo fak.", "", (base.kw_f - base.kw_z), "");
                        }
                    }
                    else if ((base.kw_f < base.kw_z) ? true : false)
                    {
                        if ((base.lp_2z > 1) ? true : false)
                        {
                            this.DruP("p20", "", "", "", "", "Saldo fak.", "", "", (base.kw_z - base.kw_f));
                        }
                    }
                    else
                    {
                        base.LineMove(-1, "p20");
                        base.DruY(new object[] { "p20", "", "", "", "", "", "", "", "" });
                    }
                }
                // Flipping colp makes p_1 alternate between "p01" and "p11" from one printed group
                // to the next.
                base.colp = base.colp ? false : true;
                base.p_1 = base.colp ? "p01" : "p11";
                base.lp_3 += 1;
            }
            base.lp_2 = 0;
            base.kw_f = decimal.Zero;
            base.kw_z = decimal.Zero;
            base.kw_o = decimal.Zero;
        }
    }
}
