/*
 * Runs the BHS04P and BHS14P algorithms, either together or one at a time, after storing the
 * current calendar year in the matching field. It can also run BHF01 on its own.
 */
namespace QualaTro.Algor.P1.Kadry
{
   public class BHF05 : AlgorBase
   {
      private object HS04_rok;
      private object HS14_rok;

      public void A01()
      {
         HS04_rok = rokKal;
         RunAlgor ("BHS04P");
         HS14_rok = rokKal;
         RunAlgor ("BHS14P");
      }
      public void A02 ()
      {
         HS04_rok = rokKal;
         RunAlgor ("BHS04P");
      }
      public void A03 ()
      {
         HS14_rok = rokKal;
         RunAlgor ("BHS14P");
      }
      public void A04 ()
      {
         RunAlgor ("BHF01");
      }
   }
}
