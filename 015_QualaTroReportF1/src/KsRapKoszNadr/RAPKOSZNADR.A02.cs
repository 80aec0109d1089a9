/*
 * Part of RAPKOSZNADR, whose A02 method sets the inherited base member x to 0.
 */
namespace QualaTro.Report.F1.KsRapKoszNadr{
    public partial class RAPKOSZNADR : QualaTro.Algor.ReportBase {
        public void A02() {
            base.x = 0;
        }
    }
}
