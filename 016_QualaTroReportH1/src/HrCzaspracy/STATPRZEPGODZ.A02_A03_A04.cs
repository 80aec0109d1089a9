/*
 * Three report steps rebuild tm from the same Tabl argument list before each DTVDru call. That
 * call names a key, a p-code and "tm". DTVRemove is then called with that same key, so the key is
 * removed right after it is used.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATPRZEPGODZ : ReportBase
    {
        public void A02() { tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("D", "p04", "tm"); DTVRemove("D"); tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("K", "p05", "tm"); DTVRemove("K"); }
        public void A03() { lp = 0; { tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("M", "p06", "tm"); DTVRemove("M"); } mcx = true; }
        /// <summary>
        /// NowaStrona is called before any key is handled. The OD and OK keys reuse the p04 and p05
        /// codes that A02 pairs with D and K, and O adds p07.
        /// </summary>
        public void A04() { NowaStrona(); tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("OD", "p04", "tm"); DTVRemove("OD"); tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("OK", "p05", "tm"); DTVRemove("OK"); tm = Tabl(-1, -1, 1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11); DTVDru("O", "p07", "tm"); DTVRemove("O"); }
    }
}
