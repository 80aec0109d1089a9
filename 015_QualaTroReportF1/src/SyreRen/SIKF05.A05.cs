/*
 * Prints the og_f and og_z totals on row p10, then on row p30 their difference, in the same
 * argument position as the larger total.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05 :
        ReportBase
    {
        public void A05()
        {

            DruP("p10", "", "", "", "", "", "OGÓŁEM", og_f, og_z);

            // Equal totals print no difference; for og_f 10 and og_z 4, 6 goes where og_f went.
            if (og_f > og_z)
            {
                DruP("p30", "", "", "", "", "", "", og_f - og_z);
            }
            else if (og_f < og_z)
            {
                DruP("p30", "", "", "", "", "", "", "", og_z - og_f);
            }
            LineMove(-1, "p30");
            DruP("p30", "", "", "", "", "", "", "", "", "");

        }

    }

}
