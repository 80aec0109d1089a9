/*
 * Runs two DTVDru calls, each after its own value is stored in tp, then removes DT and DTD.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
        public void A02()
        {
            this.tp = Tabl(1, 3, 4, 5, 6, 7, 8, 9);        
            this.DTVDru("DTD", "p06", "tp");

            // tp is reassigned here, so this must follow the first call.
            this.tp = Tabl(2, 1, 4, 5, 6, 7, 8, 9);        
            this.DTVDru("DT", "p03", "tp");

            this.DTVRemove("DT");
            this.DTVRemove("DTD");
            
        }
    }
}
