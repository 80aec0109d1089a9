/*
 * Closes one group of the report: it folds the group's ko_ totals into the running ra_ and sko_
 * totals, prints a summary block with totals and balance when the group had more than one entry,
 * then clears the group state for the next one.
 */
namespace QualaTro.Report.F1.ZenteTro
{
    public partial class RNALKONAUB : QualaTro.Algor.ReportBase
    {
        public void A03()
        {
            fl_nag = false;

            // The group totals are added here before they are zeroed below, so each group must be
            // closed exactly once.
            ra_f += ko_f;
            ra_z += ko_z;
            ra_o += ko_o;

            // Only the net difference is carried. For example, ko_f 100 and ko_z 40 add 60 to
            // sko_f, and equal sides add zero to sko_z.
            if (ko_f > ko_z)
            {
                sko_f += ko_f - ko_z;
            }
            else
            {
                sko_z += ko_z - ko_f;
            }

            LineMove(-1, "p30");
            DruP(new string[] { "p30", "", "", "", "", "", "", "", "" });

            // The summary block is printed only for groups with at least two entries, and the loop
            // prints it twice, once for each n passed to AutoMin.
            if (lp_3 > 1)
            {
                for (int n = 0; n < 2; n++)
                {
                    AutoMin(n);
                    DruY("c01", t2[0], naz_kon);
                    LineMove(-0.5, "c01");

                    il_linii = DruY("p10", null, null, null, null, null, "Razem", ko_f, ko_z);
                    // The Saldo value goes in the column of the larger side, and equal sides give
                    // a blank line instead.
                    if (ko_f > ko_z)
                    {
                        DruP("p30", "", "", "", "", "", "Saldo", ko_f - ko_z, "");
                    }
                    else
                    {
                        if (ko_f < ko_z)
                        {
                            DruP("p30", "", "", "", "", "", "Saldo", "", ko_z - ko_f);
                        }
                        else
                        {
                            LineMove(-1, "p30");
                            DruP("p30", "", "", "", "", "", "", "", "");
                        }
                    }
                }
            }
            
            LineMove(-1, "p30");
            DruP("p30", "", "", "", "", "", "", "", "", "");

            // The group state is cleared so the next group starts from zero, while lp_4 grows by
            // one per call.
            lp_3 = 0;
            ko_f = 0m;
            ko_z = 0m;
            ko_o = 0m;

            lp_4 += 1;

            LineMove(15, 1);
        }
    }
}
