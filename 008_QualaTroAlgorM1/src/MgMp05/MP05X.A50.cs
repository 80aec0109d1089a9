/*
 * Turns the toolbar's period choice into a month and year through a database calendar lookup, then
 * fetches total arrays for that period, store and index and merges them into the class's running
 * totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor.M1;
using QualaTro.Algor.M1.MgMp05;

namespace QualaTro.Algor.M1.MgMp05
{
 public partial class MP05X : AlgorBase
 {
  /// <summary>
  /// Reads the toolbar period and filters, loads stock, ledger and document totals for them, then
  /// copies, adds or subtracts those totals into KPR, KMG and VELSAVIK according to op.
  /// </summary>
  public void A50()
  {
   // The toolbar value comes wrapped in brackets, which are stripped so its three parts (year,
   // book, month, in that order) can be split.
   pkm   = Replace( GetToolStripValue("MP05X","MP05X_prrmm"), "(", "" );
   pkm   = Replace( pkm, ")", "" );
   p_rokKal = ToInt( Split( pkm, c, 0 ) );
   p_ksiegi = ToInt( Split( pkm, c, 1 ) );
   p_mcKal = ToInt( Split( pkm, c, 2 ) );

   SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'M1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'M1'::varchar,:_ksiegi::int2)  ");
   SqlAddParameter("_rok", p_rokKal);
   SqlAddParameter("_mc", p_mcKal);
   SqlAddParameter("_ksiegi", p_ksiegi);
   SqlOpenQuery();
   TROK = (Object[]) ReadSelect();

   // The query returns the month in column 0 and the year in column 1.
   p_rok = ToInt( TROK[1] );
   p_mc = ToInt( TROK[0] );

   mag = GetToolStripValue("MP05X","MP05X_magazyn");
   ind = GetToolStripValue("MP05X","MP05X_indeks");

   SqlSetCommand(@" select * from mg.mg_kmg_kpr_velsavik( :_rok::smallint, :_mc::smallint,:_ksiegi::int2, :_magazyn::character varying, :_indek::character varying ) x( kpr numeric[], kmg numeric[], velsavik numeric[], b bool[] )");

   SqlAddParameter("_rok",p_rok);
   SqlAddParameter("_mc",p_mc);
   SqlAddParameter("_ksiegi",p_ksiegi);
   SqlAddParameter("_magazyn",mag);
   SqlAddParameter("_indek",ind);
   SqlOpenQuery();
   t = (Object[]) ReadSelect();

   c = ",";
   TKPR = t[0];      dynamic TKMG = t[1];      TDOW = t[2];      TSPR = t[3];

   // Only the first 4, 22 and 20 elements are taken, so the arrays returned by the query must be
   // at least that long.
   for ( int i=0; i<4; i++ ) Kpr[ i ] = ToDecimal( TKPR[ i ] );
   for ( int i=0; i<22; i++ ) Kmg[ i ] = ToDecimal( TKMG[ i ] );
   for ( int i=0; i<20; i++ ) Velsavik[ i ] = ToDecimal( TDOW[ i ] );

   // Any op other than 0, 1 or 2 leaves KPR, KMG and VELSAVIK as they were; 1 and 2 build on what
   // earlier calls left there.
   switch ( (int) ToInt( op ) )
   {
    case 0: KPR = TablCopy( Kpr ); KMG = TablCopy( Kmg ); VELSAVIK = TablCopy( Velsavik );      break;
    case 1: KPR = TablSum( KPR, Kpr ); KMG = TablSum( KMG, Kmg ); VELSAVIK = TablSum( VELSAVIK, Velsavik );   break;
    case 2: KPR = TablSubtract( KPR, Kpr ); KMG = TablSubtract( KMG, Kmg ); VELSAVIK = TablSubtract( VELSAVIK, Velsavik );   break;
   }
  }
 }
}
