/*
 * Conditionally prints one summary row through DruP using totals arrays t5n and t5z.
 */
namespace QualaTro.Report.F1.RozPln {
   public partial class ROZFAKTURY : QualaTro.Algor.ReportBase { 
      public void A15() {
         // The last value is the first difference minus the second, e.g. (10-3)-(6-2)=3.
         if ( lp_5 > 1 ) DruP("p05", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t5n[8] - t5z[8], t5n[9] - t5z[9], t5n[8] - t5z[8] - t5n[9] + t5z[9]);
      }
   }




}
