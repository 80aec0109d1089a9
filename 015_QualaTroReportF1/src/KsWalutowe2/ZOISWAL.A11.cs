/*
 * A11 splits row t1 into t1k, t1w and a PLN row t1z, adds t1z into tb, prints both rows with A10
 * run after each, then relabels and registers t1w and t1z.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        public void A11()
        {
            t1k = Tabl(t1[3], t1[4], t1[2]);
            t1w = Tabl(t1[1], t1[2], t1[0], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            t1z = Tabl("", "", "PLN", t1[13], t1[14], t1[15], t1[16], t1[17], t1[18], t1[19], t1[20]);
            konto_old = t1[1];
            tb = TablSum(tb, t1z);
            il_linii = DruY("p01", t1[1], t1[2], t1[0], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            if (il_linii > 0) LineMove(-il_linii, "P01");
            wn = t1[11];
            ma = t1[12];
            px = "P01";
            A10();
            DruT("p02", t1z);
            // Index 9 and 10 of t1z hold t1[19] and t1[20], since t1z starts with three fixed
            // cells.
            wn = t1z[9];
            ma = t1z[10];
            px = "P02";
            A10();
            if (il_linii > 2) LineMove(il_linii - 2, "P01");
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "");
            // Relabelling comes after all printing, so the earlier output keeps the original
            // values.
            t1w[0] = "";
            t1z[0] = "";
            t1w[1] = "Razem";
            t1z[1] = "";
            DTVAddTabl("WALR", t1[0], "t1w");
            DTVAddTabl("PLNR", "PLN", "t1z");
            lp_1 = lp_1 + 1;
        }
    }
}
