/*
 * Closes one group of report lines by adding its amounts into running totals, carrying the balance
 * on the larger side, printing a summary when lp_3 exceeds 1, and clearing the group amounts for
 * the next group.
 */
namespace QualaTro.Report.F1.SyreRen {
    using QualaTro.Algor;

    public partial class SIKF05 : ReportBase {


        public void A03() {
            fl_nag = false;
            ra_f += ko_f;
            ra_z += ko_z;
            ra_o += ko_o;
            // Only the excess is carried: with ko_f 100 and ko_z 40, sko_f grows by 60, while
            // equal amounts add zero to sko_z.
            if (ko_f > ko_z) {
                sko_f = sko_f + ko_f - ko_z;
            }
            else {
                sko_z = sko_z + ko_z - ko_f;
            }

            LineMove(-1, "p30");

            DruP("p30", "", "", "", "", "", "", "", "");

            if (lp_3 > 1)
            {
                // The summary block is printed twice, passing 0 then 1 to AutoMin.
                for (var wnz = 0; wnz < 2; wnz++)
                {

                    AutoMin(wnz);
                    DruY("c01", t2[0], naz_kon);
                    LineMove(-0.5, "c01");
                    il_linii = DruY("p10", null, null, null, null, null, "XRazem", ko_f, ko_z);

                    // The balance lands in the larger side's column; equal sides print a blank
                    // line.
                    if ((ko_f) > (ko_z))
                    {

                        DruP("p30", "", "", "", "", "", "XSaldo", ko_f - ko_z, "");

                    }
                    else if ((ko_f) < (ko_z))
                    {
                        DruP("p30", "", "", "", "", "", "XSaldo", "", ko_z - ko_f);
                    }
                    else
                    {
                        LineMove(-1, "p30");

                        DruP("p30", "", "", "", "", "", "", "", "");
                    }

                }
            }

            if (lp_3 > 0)
            {
                LineMove(-1, "p30");

                DruP("p30", "", "", "", "", "", "", "", "", "");
                lp_4 = lp_4 + 1;
                LineMove(15, 1);
            }
            // Reset only after printing, since the summary reads these values.
            lp_3 = 0;
            ko_f = 0m;
            ko_z = 0m;
            ko_o = 0m;
        }
    }
}
