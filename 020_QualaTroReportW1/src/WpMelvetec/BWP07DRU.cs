/*
 * Adds to partial class BWP07DRU a public method A99 whose body is empty, so calling it returns
 * without any effect.
 */
namespace QualaTro.Report.W1.WpMelvetec {
    public partial class BWP07DRU : QualaTro.Algor.ReportBase {
        
        public void A99() {
            
        }
    }
}
