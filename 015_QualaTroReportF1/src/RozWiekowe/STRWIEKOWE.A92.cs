/*
 * Unless zbiorczy is set, prints the eight page totals in ts and the eight running totals in tr,
 * then zeroes ts and leaves tr untouched.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class STRWIEKOWE : ReportBase
    {
        public void A92()
        {
            if (!zbiorczy)
            {
               DruP("p16", "razem strona", "", "", "", "", "", ts[0], ts[1], ts[2], ts[3], ts[4], ts[5], ts[6], ts[7]);
                DruP("p16", "razem narast.", "", "", "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);
            }
            // This reset runs even when zbiorczy is set, so ts always starts from zero afterwards.
            ts = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);//8
        }

    }
}
