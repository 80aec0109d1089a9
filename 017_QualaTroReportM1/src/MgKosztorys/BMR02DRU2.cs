using QualaTro.Algor.DataQ;


namespace QualaTro.Report.M1.MgKosztorys {
   using AppObjArr=AppObj [];

   public partial class BMR02DRU2:QualaTro.Algor.ReportBase {

      /// <summary>
      /// Typed as object, so every use needs a cast first.
      /// </summary>
      private object l3;
      private object l4;
      private object l5;
   }
}
