/*
 * Prints one summary row from the accumulated quantity and value, then clears those totals for the
 * next group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGSTANZ : ReportBase
    {
        dynamic rza_i;
        public void A12()
        {
            // Strips litre-size suffixes such as 0,75L from the name before printing.
            naz = Replace(naz, "2L", "");
            naz = Replace(naz, "1L", "");
            naz = Replace(naz, "0,75L", "");
            naz = Replace(naz, "0.75L", "");
            naz = Replace(naz, "0,75 L", "");
            naz = Replace(naz, "0,7L", "");
            naz = Replace(naz, "0.7L", "");
            naz = Replace(naz, "0,5L", "");
            naz = Replace(naz, "0.5L", "");
            // Average price is value over quantity, e.g. 10 / 4 gives 2.5; zero quantity yields 0,
            // and a zero average then falls back to cen0.
            c = ra_i == 0 ? 0d : Round(ra_w / ra_i, 2);
            c = c == 0 ? cen0 : c;
            DruP("p02", ind, naz, jm, ra_i, c, ra_w, "", "", rza_i, "");
            // Reset so the next row starts from zero.
            ra_i = 0m;
            ra_w = 0m;
            rza_i = 0m;
        }
    }
}
