/*
 * Prints one report row from the t array when the sales and stock filters pass, with rounded
 * average daily sales and days of cover.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgPrognoza
{
    public partial class MGPROGN : ReportBase
    {
        public void A01()
        {
            b1 = true;
            b2 = true;

            if (druk_sprz)
            {
                // With druk_sprz set, only rows with a nonzero rounded daily average pass, and
                // il_dni of 0 fails before dividing.
                b1 = il_dni != 0 && Round(t[3] / il_dni, 0) != 0;
            }

            if (druk_stan)
            {
                // With druk_stan set, only rows with zero stock pass.
                b2 = (t[4] == 0);
            }

            b = b1 && b2;
            if (b)
            {
                // If t[0] in Arial 8 is wider than f0, the row splits: p11 prints the figures,
                // then p01 prints t[1].
                f = ToInt(LengthText(t[0], "Arial", 8, 0));
                ax1 = il_dni == 0 ? 0 : Round(t[3] / il_dni, 0);

                if (il_dni == 0)
                {
                    ax2 = 0;
                }
                else
                {
                    // Days of cover is stock divided by average daily sales, as A90's il_dni_sprz,
                    // e.g. stock 50, sales 100 in 20 days gives 10; no sales give 0.
                    ax2 = t[3] == 0 ? 0 : Round(t[4] * il_dni / t[3], 0);
                }

                //Linia
                if (f > f0)
                {
                    DruP("p11", t[0], "", t[2], ax1, t[4], ax2);
                    DruY("p01", "", t[1], "", "", "", "");
                }
                else
                {
                    DruY("p01", t[0], t[1], t[2], ax1, t[4], ax2);
                }

                // Only printed rows add their stock to stan_zap.
                stan_zap = stan_zap + t[4];
            }
        }
    }
}
