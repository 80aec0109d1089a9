/*
 * For a row t with positive t[9], computes two rounded products, optionally prints a "p01" line
 * and adds to per-t[0] and "firma" totals.
 */
using QualaTro.Algor;


namespace QualaTro.Report.W1.Wp02
{
    public partial class WPSTANY : ReportBase
    {


        public void A01()
        {
            
            in1 = t[0];
            // A zero or negative t[9] skips the row entirely.
            if (t[9] > 0)
            {
               
                // Example: t[12]=2.5 and t[9]=3 give wart 7.5.
                wart = Round(t[12] * t[9], 2);
                dynamic wartBrutto = Round(t[29] * t[9], 2);
                if (!druk_rej)
                {
                    // When netto is set, the line prints t[29] with wartBrutto; otherwise it
                    // prints t[12] with wart.
                    if (netto)
                    {
                        DruP("p01", t[0], t[2], t[3], t[6], t[29], t[9], wartBrutto, t[24] + " " + t[25], t[26] + " " + t[27], t[15]);
                    }
                    else
                    {
                        DruP("p01", t[0], t[2], t[3], t[6], t[12], t[9], wart, t[24] + " " + t[25], t[26] + " " + t[27], t[15]);
                    }
                }
                in1 = t[0];
                // Totals accumulate even when druk_rej suppresses printing.
                DTVAdd("rej", in1, t[9], wart, t[29], wartBrutto);
                DTVAdd("razem", "firma", t[9], wart, t[29], wartBrutto);
            }


        }


    }
}
