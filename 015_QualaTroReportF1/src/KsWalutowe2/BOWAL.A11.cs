/*
 * Turns the current t1 record into account, currency and PLN rows, adds the PLN row into tb,
 * prints them, then relabels the rows "Razem" and registers them.
 */
#pragma warning disable 1591

namespace QualaTro.Report.F1.KsWalutowe2
{
    using QualaTro.Algor;
    
    public partial class BOWAL : ReportBase
    {
        public void A11()
        {
            t1k = Tabl(t1[3], t1[4], t1[2]);
            t1w = Tabl(t1[1], t1[2], t1[0], t1[5], t1[6]);
            t1z = Tabl("", "", "PLN", t1[7], t1[8]);
            konto_old = t1[1];
            tb = TablSum(tb, t1z);
            il_linii = DruY("p01", t1[1], t1[2], t1[0], t1[5], t1[6]);
            // With il_linii at 5, the offset here is -5 and the later one is +3.
            if (il_linii > 0)
            { LineMove(-il_linii, "P01"); }
            DruT("p02", t1z);
            if (il_linii > 2)
            { LineMove(il_linii - 2, "P01"); }
            DruP("p03", "", "", "", "", "", "");
            t1w[0] = "";
            t1z[0] = "";
            t1w[1] = "Razem";
            t1z[1] = "";
            DTVAddTabl("WALR", t1[0], "t1w");
            DTVAddTabl("PLNR", "PLN", "t1z");
            // lp_1 goes up by one on each call.
            lp_1 = lp_1 + 1;
        }

    }
}
