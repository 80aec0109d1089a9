/*
 * Prints one report row from record t in the layout chosen by n_uklad, then adds columns 3 to 7
 * into the r_ and ra_ running totals.
 */
namespace QualaTro.Report.M1.IxvaVan
{
    using QualaTro.Algor;

    public partial class FASA01 : ReportBase
    {
        public void A11()
        {
            base.naz = base.t[1];
            if (base.n_uklad == 1)
            {
                // Unit price is t[5]/t[3] rounded to 2 places, so 10/3 gives 3.33; a zero t[3]
                // yields 0 instead of dividing.
                base.cena1 = (base.t[3] != 0) ? Round(base.t[5] / base.t[3], 2) : 0d;
                DruP("p01", base.t[0], base.naz, base.t[2], base.t[3], base.cena1, base.t[5], base.t[6]);
            }
            else if (base.n_uklad == 2)
            {
                // The last column is the difference t[6] minus t[5].
                DruP("p01", base.t[0], base.naz, base.t[2], base.t[3], base.t[5], base.t[6], base.t[6] - base.t[5]);
            }
            else if (base.n_uklad == 3)
            {
                // Same price rule as layout 1, but computed from t[6].
                base.cena2n = (base.t[3] != 0) ? Round(base.t[6] / base.t[3], 2) : 0d;
                DruP("p01", base.t[0], base.naz, base.t[2], base.t[3], base.cena2n, base.t[5], base.t[6]);
            }
            else if (base.n_uklad == 4)
            {
                DruP("p01", base.t[0], base.naz, base.t[2], base.t[3], base.t[4], base.t[6], base.t[6] - base.t[4]);
            }
            // Totals accumulate even when n_uklad matches no layout and nothing was printed.
            base.r_3 += base.t[3];
            base.r_4 += base.t[4];
            base.r_5 += base.t[5];
            base.r_6 += base.t[6];
            base.r_7 += base.t[7];
            // Keeps the first n_indek2 characters of t[0].
            base.ind = Substring(base.t[0], 0, base.n_indek2);
            base.jm = base.t[2];
            base.ra_3 += base.t[3];
            base.ra_4 += base.t[4];
            base.ra_5 += base.t[5];
            base.ra_6 += base.t[6];
            base.ra_7 += base.t[7];
        }
    }
}
