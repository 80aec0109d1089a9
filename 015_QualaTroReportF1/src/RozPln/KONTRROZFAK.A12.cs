/*
 * Prints one p02 row from t2, with the difference of columns 8 and 9 last, then adds the row to
 * the N or Z total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
   public partial class KONTRROZFAK : ReportBase
   {
      public void A12()
      {
         naz_kon = t2[11];
         // Names over 50 characters keep only their first 50.
         if (Length(naz_kon) > 50)
            naz_kon = Substring(naz_kon, 0, 50);
         nz = t2[0];
         DruP("p02", nz, t2[10], "", "", naz_kon, "", "", "", t2[8], t2[9], t2[8] - t2[9]);

         lp_2 = 0;
         if (nz == "N")
         {
            // While the row counter lp_3 is zero, the total starts as a copy; later rows are
            // summed in.
            if (lp_3 == 0)
               t3n = TablCopy(t2);
            else
               t3n = TablSum(t3n, t2);
         }
         else if (nz == "Z")
         {
            if (lp_3 == 0)
               t3z = TablCopy(t2);
            else
               t3z = TablSum(t3z, t2);
         }
         lp_3 += 1;
      }
   }
}
