/*
 * Zeroes the totals, calls A90, sets the header and footer, runs SqlSorti on "t", then prints the
 * balance and off-balance sums and the booking date with the person.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
   public partial class BKR03DRU : ReportBase
   {
      public void A00()
      {
         sum      = 0;
         d_ks     = "";
         pocz_rap = "Poczatek wydruku";
         kon_rap  = "";
         // Each pair starts at zero before SqlSorti runs, and the sums printed afterwards are read
         // from these same pairs.
         ts       = Tabl( 0.0000M ,0.0000M );
         tr       = Tabl( 0.0000M ,0.0000M );
         tobr     = Tabl( 0.0000M ,0.0000M );
         tobrp    = Tabl( 0.0000M ,0.0000M );
         raport   = "BKR03DRU";
         A90();
         Header( raport, 91 );
         Footer( raport, 92 );
         pocz_rap = "";
         TOrder   = Tabl(0);
         TKumul   = Tabl(0);
         SqlSorti( "t", TOrder, TKumul );
         DruP( "p04", "", "" , "" , "" , "" , "" , "" , "" , "" , "SUMA bil:" , tobr[0] , tobr[1] );
         // Passes whether either off-balance total is nonzero, just before the off-balance row.
         FormatDruk( "p04" , ( tobrp[0] != 0) || (tobrp[1] != 0) );
         DruP( "p04", "", "" , "" , "" , "" , "" , "" , "" , "" , "SUMA pozabil:" , tobrp[0] , tobrp[1] );
         DruP( "p07" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "Data księgowania:" , "Osoba" );
         DruP( "p07" , "" , "" , "" , "" , "" , "" , "" , "" , "" , "" , d_ks , osoba );
         kon_rap = "Koniec wydruku";
      }
   }
}
