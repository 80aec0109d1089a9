
/*
 * Sets x to 1 on this report instance when A92 is called.
 */
namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUPOLD: QualaTro.Algor.ReportBase 
    {
        public void A92() {
            this.x = 1;
        }
    }
}
