/*
 * Prints one group's totals from t3, optionally passing them to A30 or A20 first, then adds them
 * to the running totals in t2.
 */
namespace QualaTro.Report.B1.BudzetKontrola
{
    using System.Data.SqlTypes;
    using Algor;

    public partial class BZAR01DRUBZ : ReportBase
    {

        public void A06()
        {
            if ( b_analplan && n0 == 6 )
            {
                a_keyT = t3[ 8 ];
                kw_nar = t3[ 4 ];
                A30();
            }
            if ( b_analwyk && n0 == 6 )
            {
                a_keyT = t3[ 8 ];
                kw_mc = t3[ 2 ];
                A20();
            }
            DruY( "p02", t3[ 13 ], t3[ 14 ], t3[ 4 ], t3[ 2 ], t3[ 6 ], t3[ 4 ] - t3[ 6 ] );
            if ( b_proczaaw )
            {
                // The guard skips division by zero; for example, t3[6]=50 and t3[4]=200 print "25
                // %".
                if ( t3[ 4 ] != 0m )
                {
                    proc = Round( t3[ 6 ] / t3[ 4 ] * 100, 2 );
                    DruP( "p05", "", "", "", "", "", ToString( proc ) + " %" );
                }
            }
            lp_3 = 0;
            // The first group copies t3 into t2, later groups add to t2, and lp_2 counts the
            // groups.
            if ( lp_2 == 0 )
            {
                t2 = TablCopy( t3 );
            }
            else
            {
                t2 = TablSum( t2, t3 );
            }
            lp_2 = lp_2 + 1;
        }
    }
}
