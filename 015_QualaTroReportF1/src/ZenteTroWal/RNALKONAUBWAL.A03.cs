/*
 * Closes one group: it adds the group sums ko_f, ko_z and ko_o into ra_f, ra_z and ra_o, adds the
 * group's net difference to sko_f or sko_z, and, when lp_3 exceeds 1, prints a Razem line and a
 * Saldo line. It then clears the group sums for the next group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
    public partial class RNALKONAUBWAL : ReportBase
    {
        // subroutine A03
        public void A03()
        {
            fl_nag = false;

            //Counter4
            ra_f = ra_f + ko_f; //1
            ra_z = ra_z + ko_z;
            ra_o = ra_o + ko_o;

            // Only the larger side gets the difference: with ko_f 120 and ko_z 80, 40 is added to
            // sko_f; equal sums add 0 to sko_z.
            if (ko_f > ko_z) //2
                sko_f = sko_f + ko_f - ko_z;
            else
                sko_z = sko_z + ko_z - ko_f;
            LineMove(-1, "p30"); //3
            DruP("p30", "", "", "", "", "", "", "", "");
            if (lp_3 > 1)
            {

                // The header, total and balance block is printed twice, with AutoMin given 0 and
                // then 1.
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);
                    DruY("c01", t2[0], naz_kon); // 4
                    LineMove(-0.5, "c01");
                    il_linii = DruY("p10", null, null, null, null, null, "Razem", ko_f, ko_z, null);

                    if (ko_f > ko_z)
                    {
                        DruP( "p30", "", "", "", "", "", "Saldo", ko_f - ko_z, "", "");
                    }

                    else if (ko_f < ko_z)
                    {
                        // Saldo is printed in the column of the larger sum, and a blank line is
                        // printed when the sums are equal.
                        DruP( "p30", "", "", "", "", "", "Saldo", "", ko_z - ko_f, "");
                    }
                    else
                    {
                        LineMove(-1, "p30");
                        DruP("p30", "", "", "", "", "", "", "", "", "");
                    }
                }
            }
            LineMove(-1, "p30");
            DruP( "p30", "", "", "", "", "", "", "", "",
              "", "");
            // The reset comes after the sums are printed and added to ra_*, so the next group
            // starts from zero.
            lp_3 = 0; //8
            ko_f = 0.0M; // 9
            ko_z = 0.0M;  //[1R]
            ko_o = 0.0M;  //[1R]
            lp_4 = lp_4 + 1; //10

            LineMove(1, 15);
        }
    }
}
