/*
 * Closes one group: prints a "Razem" row from the group's totals, or blanks the line for a single
 * entry, then adds those totals into the higher-level table.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozFinan
{
   public partial class ROZFAKTURYTP : ReportBase
   {
      #region A53 - zapis podsumowania A5
      public void A53(  )
      {
         if( nz == "N" )
         {
            // The totals row is printed only when the group has two or more entries; its last
            // value is index 8 minus index 9.
            if( lp_3 > 1 )
            {
               DruY( p03, "", "", "", "", "", "", "", "Razem", t3n[8], t3n[9], t3n[8] - t3n[9] );
            }
            else
            {
               LineMove( -1, "p03" );
               DruP( p03, "", "", "", "", "", "", "", "", "", "", "", "", "" );
            }
            // The first closed group copies its totals, and later groups add to them.
            if( lp_4 == 0 )
               t4n = TablCopy(t3n);
            else
               t4n = TablSum(t4n, t3n);
         }

         if( nz == "Z" )
         {
            if( lp_3 > 1 )
            {
               DruY( p03, "", "", "", "", "", "", "", "Razem", t3z[8], t3z[9], t3z[8] - t3z[9] );
            }
            else
            {
               LineMove( -1, "p03" );
               DruP( p03, "", "", "", "", "", "", "", "", "", "", "", "", "" );
            }
            if( lp_4 == 0 )
               t4z = TablCopy(t3z);
            else
               t4z = TablSum(t4z , t3z);
         }

         // This resets the entry count for the next group and counts this one as closed.
         lp_3 = 0;
         lp_4 += 1;
      }
      #endregion A53
   }
}
