/*
 * Builds rows from the record t1, adds the PLN row t1z into tb, prints p01 to p03, registers rows
 * as WAL, PLN, WALR and PLNR, and sums t1z into t2z across calls counted by lp_2.
 */
namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class BOWAL : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            t1k = Tabl(t1[3], t1[4], t1[2]);
            t1w = Tabl(t1[1], t1[2], t1[0], t1[5], t1[6]);
            t1z = Tabl("", "", "PLN", t1[7], t1[8]);
            konto_old = t1[1];
            tb = TablSum(tb, t1z);

            il_linii = DruY("p01", t1[1], t1[2], t1[0], t1[5], t1[6]);

            if (il_linii > 0)
            {
                // LineMove gets -il_linii here and il_linii - 2 below when il_linii exceeds 2; for
                // il_linii = 5 that is -5, then 3.
                LineMove(this, -il_linii, "P01");
            }
            DruT("p02", t1z);
            if (il_linii > 2)
            {
                LineMove(this, il_linii - 2, "P01");
            }

            DruP(
                "p03",
                "",   //5
                "",   //6
                "",   //7
                "",   //8
                "",   //9
                "",   //10
                "",   //11
                "",   //12
                "",   //13
                "",   //14
                "",   //15
                ""   //16
            );

            // t1w's first two cells take t1[3] and t1[4] for the WAL entry.
            t1w[0] = t1[3];
            t1w[1] = t1[4];

            DTVAddTabl("WAL", t1[0] + t1[3], "t1w");
            t1z[0] = "";
            t1z[1] = "";
            DTVAddTabl("PLN", "PLN", "t1z");

            t1w[0] = "";
            t1z[0] = "";
            t1w[1] = "Razem";
            t1z[1] = "";

            DTVAddTabl("WALR", t1[0], "t1w");
            DTVAddTabl("PLNR", "PLN", "t1z");

            // On the first call t2z starts as a copy; t1z already has its first two cells cleared
            // here.
            if (lp_2 == 0)
                t2z = TablCopy(t1z);
            else
                t2z = TablSum(t2z, t1z);
            lp_2 = lp_2 + 1;
        }

    }
}
