/*
 * Prints P, D and combined totals rows for a warehouse from t4p and t4d, then folds those tables
 * into the t5p and t5d accumulators.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStany3
{
    /// <summary>
    /// Klasa raportu końcowy stan materiałów
    /// </summary>
    public partial class MGEWID3:ReportBase
    {
        /// <summary>
        /// MAGWID3
        /// </summary>
        public void A04()
        {
            // The last two values are column 0 minus 2 and column 1 minus 3; t4p {10,20,4,6} gives
            // 6 and 14.
            DruP("p14", t1[0], "", "", "             ", "", "", "P", t4p[0], t4p[1], t4p[2], t4p[3], t4p[0] - t4p[2], t4p[1] - t4p[3]);
            // The D row's differences also add the P differences, so they run cumulatively.
            DruP("p14", t1[0], "", "", "             ", "", "", "D", t4d[0], t4d[1], t4d[2], t4d[3], t4p[0] - t4p[2] + t4d[0] - t4d[2], t4p[1] - t4p[3] + t4d[1] - t4d[3]);
            DruP("p04", t1[0], "", "", "Razem magazyn", "", "", "N", t4p[0] + t4d[0], t4p[1] + t4d[1], t4p[2] + t4d[2], t4p[3] + t4d[3], t4p[0] - t4p[2] + t4d[0] - t4d[2], t4p[1] - t4p[3] + t4d[1] - t4d[3]);
            lp_4 = 0;
            // The first warehouse (lp_5 zero) seeds t5 from t4; later ones add t4 in with TablSum.
            if (lp_5 == 0)
            {
                t5p = TablCopy(t4p);
                t5d = TablCopy(t4d);
            }
            else
            {
                t5p = TablSum(t5p, t4p);
                t5d = TablSum(t5d, t4d);
            }
            lp_5 = lp_5 + 1;
        }
    }
}
