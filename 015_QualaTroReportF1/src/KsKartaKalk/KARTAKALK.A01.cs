/*
 * Prints one detail row of a report held in t1, grouped by the text in t1[3]. When that group text
 * changes, the leftover rows from the tq0/tq1/tq2 arrays are flushed for the closing group and a
 * header or new page is started. Before each detail row, the tq entries whose key lies after k_pop
 * and before the row key t1[0] are printed. The row itself then gets four percentage columns.
 * State carried between calls includes zle_old, k_pop, n1, b and startuj, so rows must arrive in
 * group order.
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.F1.KsKartaKalk
{
    public partial class KARTAKALK : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            pro_m1 = 0;
            pro_m2 = 0;
            pro_n1 = 0;
            pro_n2 = 0;
            // The group text is read from column 3 and compared with the group of the previous
            // call.
            analityka = t1[3];
            if ( analityka != zle_old )
            {
                // The value "<><>" in zle_old means no group has been printed yet, so there is
                // nothing to flush.
                if ( zle_old != "<><>" )
                {
                    // Reads as dru_zero || (n1 in 0..n0), because && binds tighter than ||.
                    if ( dru_zero || n1 >= 0 && n1 <= n0 )
                    {
                        k = 0;
                        k1 = -1;
                        k2 = k_max;
                        // Each matching entry overwrites k1, so it ends as the last index whose
                        // key is <= k_pop. Example: tq0 = {10, 20, 30} and k_pop = 20 give k1 = 1,
                        // so printing starts at index 2.
                        foreach ( var tq in tq0 )
                        {
                            k1 = tq <= k_pop ? k : k1;
                            k = k + 1;
                        }

                        for ( var i = k1 + 1; i <= k2; i++ )
                        {
                            p = "p01";
                            // The code in tq2 picks the print style. Codes 1–6 and 9 map to
                            // p01–p06 and p09, and any other code falls back to p02.
                            switch ( (int)tq2[i] )
                            {
                                case 1:
                                    p = "p01";
                                    break;

                                case 2:
                                    p = "p02";
                                    break;

                                case 3:
                                    p = "p03";
                                    break;

                                case 4:
                                    p = "p04";
                                    break;

                                case 5:
                                    p = "p05";
                                    break;

                                case 6:
                                    p = "p06";
                                    break;

                                case 9:
                                    p = "p09";
                                    break;

                                default:
                                    p = "p02";
                                    break;
                            }

                            DruP( p, "", "", tq1[i], "", "", "", "", "", "", "" );
                        }
                    }

                    if ( n1 > n0 )
                    {
                        // Once n1 passes n0, it is recomputed from the position of "x" in the
                        // current group text.
                        n1 = IndexOf( t1[3], "x" );
                    }

                    b = true;
                }

                b = true;
                zle_old = analityka;
                // Resetting k_pop to -1 makes the next range of tq entries start from the
                // beginning for the new group.
                k_pop = -1;
            }

            if ( b )
            {
                j = 0;
                // Runs KALK from index 6 down to 2, inserting a space at each nonzero position. j
                // adds one per insertion already made.
                for ( var on = 6; on > 1; on-- )
                {
                    if ( KALK[on] != 0 )
                    {
                        analityka = Insert( analityka, KALK[on] + j, " " );
                        j = j + 1;
                    }

                }

                przepisz = true;
                // Only the first group gets Header; every later group change calls NowaStrona
                // instead.
                if ( startuj )
                {
                    startuj = false;
                    Header( raportShort, 91 );
                }
                else
                {
                    NowaStrona();
                }

                b = false;
            }

            if ( n1 >= 0 && n1 <= n0 )
            {
                k = 0;
                k1 = -1;
                k2 = k_max;
                foreach ( var tq in tq0 )
                {
                    k1 = tq <= k_pop ? k : k1;
                    // k2 ends as the last index whose key is below the current row key t1[0]. This
                    // stops the entries ahead of the row from printing past it.
                    k2 = tq < t1[0] ? k : k2;
                    k = k + 1;
                }

                // If the first tq key equals the row key, k1 is pushed past k_max and the loop
                // prints nothing.
                k1 = tq0[0] == t1[0] ? k_max + 1 : k1;
                for ( var i = k1 + 1; i <= k2; i++ )
                {
                    p = "p01";
                    switch ( (int)tq2[i] )
                    {
                        case 1:
                            p = "p01";
                            break;

                        case 2:
                            p = "p02";
                            break;

                        case 3:
                            p = "p03";
                            break;

                        case 4:
                            p = "p04";
                            break;

                        case 5:
                            p = "p05";
                            break;

                        case 6:
                            p = "p06";
                            break;

                        case 9:
                            p = "p09";
                            break;

                        default:
                            p = "p02";
                            break;
                    }

                    DruP( p, "", "", tq1[i], "", "", "", "", "", "", "" );
                }

                // Remembers the row key, so the next call prints only the entries after it.
                k_pop = t1[0];
            }

            p = "p01";
            switch ( (int)t1[11] )
            {
                case 1:
                    p = "p01";
                    break;

                case 2:
                    p = "p02";
                    break;

                case 3:
                    p = "p03";
                    break;

                case 4:
                    p = "p04";
                    break;

                case 5:
                    p = "p05";
                    break;

                case 6:
                    p = "p06";
                    break;

                case 9:
                    p = "p09";
                    break;

                default:
                    p = "p02";
                    break;
            }

            // Each percentage is computed only when its divisor is positive, which avoids division
            // by zero. Otherwise it stays 0 from the reset at the start. Example: t1[5] = 25 and
            // t1[7] = 200 give 12.5.
            if ( t1[7] > 0 )
            {
                pro_m1 = Round( t1[5] / t1[7] * 100, 2 );
            }

            if ( t1[8] > 0 )
            {
                pro_m2 = Round( t1[5] / t1[8] * 100, 2 );
            }

            if ( t1[9] > 0 )
            {
                pro_n1 = Round( t1[6] / t1[9] * 100, 2 );
            }

            if ( t1[10] > 0 )
            {
                pro_n2 = Round( t1[6] / t1[10] * 100, 2 );
            }

            if ( t1[1] != "" )
            {
                DruP( p, "", "", t1[2], "", t1[5], pro_m1, pro_m2, t1[6], pro_n1, pro_n2 );
            }

            // A row with an empty column 1 is printed only when c is set.
            f = ( t1[1] == "" && c ) ? true : false;
            if ( f )
            {
                DruP( p, "", "", t1[2], "", t1[5], pro_m1, pro_m2, t1[6], pro_n1, pro_n2 );
            }

            zl = t1[3];
        }

    }
}
