/*
 * Passes "m01" to DruP three times: alone, then with Linia1, then Linia2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
   public partial class BFR06DRU1 : ReportBase
   {
      public void A92()
      {
         DruP("m01");
		 DruP("m01", Linia1);
		 DruP("m01", Linia2);
      }

   }
}
