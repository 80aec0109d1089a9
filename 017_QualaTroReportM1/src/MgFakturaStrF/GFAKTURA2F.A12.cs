/*
 * A12 calls LineMove(-1, "p12"), then DruP("p12"), in that order.
 */
namespace QualaTro.Report.M1.MgFakturaStrF {
    public partial class GFAKTURA2F : QualaTro.Algor.ReportBase {
        public void A12() {
            LineMove(-1, "p12");
            DruP("p12");
        }
    }
}
