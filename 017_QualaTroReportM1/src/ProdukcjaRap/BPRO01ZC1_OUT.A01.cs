/*
 * Passes t values to DruY as "p02", so consecutive calls with equal t[1] share one lp number.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
   public partial class BPRO01ZC1_OUT : QualaTro.Algor.ReportBase
   {
      public void A01()
      {
         if (this.t[1] != this.projekt)
         {
            this.lp += 1;
         }

         DruY(this, "p02", this.lp, this.t[1], this.t[2], this.t[3], this.t[4], this.t[5], this.t[6],
           this.t[7], this.t[8], this.t[9], this.t[10], this.t[11], "", "", this.t[12], this.t[13], this.t[14], this.t[15]);

         // Remembered for the next call's comparison.
         this.projekt = this.t[1];
      }
   }
}
