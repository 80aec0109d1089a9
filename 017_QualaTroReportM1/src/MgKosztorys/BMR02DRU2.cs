

namespace QualaTro.Report.M1.MgKosztorys {

   public partial class BMR02DRU2:QualaTro.Algor.ReportBase {

   }
}
