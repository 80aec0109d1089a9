/*
 * Prints a row from t, and a second one for t[8] when t[9] is set, then adds t[4] and the rounded
 * products to running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
   public partial class MI03DRU01 : ReportBase
   {
      #region A01
      public void A01()
      {
         DruY("p03", t[0], t[1], t[2], t[3], t[4], t[6], Round(t[4] * t[6], 2));
         if (t[9])
         {
            DruP("p04", "", "", "", "", "", t[8], Round(t[4] * t[8], 2));
         }
         suma = suma + t[4];

         suma_w = suma_w + Round(t[4] * t[6], 2);
         // This total grows even when t[9] is false and no p04 row is printed.
         suma3_w = suma3_w + Round(t[4] * t[8], 2);
         // Keeps t[0] from the most recent call.
         lpa1 = t[0];

      }
      #endregion A01

   }
}
