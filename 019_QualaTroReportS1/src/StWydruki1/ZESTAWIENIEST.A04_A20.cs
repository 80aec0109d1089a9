/*
 * Prints a report section: the STK2 and STN2 sets go to band p05, each after its own heading row,
 * and then ST3 goes to band p04, followed by a Razem row carrying lpall; A20 appends the first
 * three elements of t10 to the KONT set.
 */
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

// ReSharper disable once CheckNamespace
namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTAWIENIEST : ReportBase
    {

        public void A04()
        {
            LineMove( 2, "p04" );
            // The heading row is printed only when STK2 has rows, but DTVDru and DTVRemove run
            // either way.
            r = DTVCount( "STK2" );
            if( r > 0 )
            {
                DruP( new dynamic[] { "p05", "", "W tym s.k.u.p.", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0 } );
                LineMove( -1, "p05" );
            }
            tm = Tabl( new dynamic[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6 } );
            DTVDru( "STK2", "p05", "tm" );
            DTVRemove( "STK2" );
            r = DTVCount( "STN2" );
            if( r > 0 )
            {
                DruP( new dynamic[] { "p05", "", "W tym n.s.k.u.p.", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0 } );
                LineMove( -1, "p05" );
            }
            tm = Tabl( new dynamic[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6 } );
            DTVDru( "STN2", "p05", "tm" );
            DTVRemove( "STN2" );
            // Unlike STK2 and STN2, ST3 is printed without being removed afterwards.
            tm = Tabl( new dynamic[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6 } );
            DTVDru( "ST3", "p04", "tm" );
            LineMove( -1, "p04" );
            DruP( "p04", "Razem", "", "", "", "", "", "", "", lpall.ToString(), "", "", "", 0, 0, 0, 0 );
        }

        public void A20()
        {
            DTVAdd( "KONT", t10[ 0 ], t10[ 1 ], t10[ 2 ] );
        }
    }
}
