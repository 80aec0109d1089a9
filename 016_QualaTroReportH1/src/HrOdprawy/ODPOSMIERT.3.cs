using QualaTro.Algor;
using QualaTro.Algor.Doc;
using QualaTro.Algor.Json;
using QualaTro.Doc2;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODPOSMIERT : ReportBase
    {
        /// <summary>
        /// Advances the running row number by one; call once per added line.
        /// </summary>
        public void A02()
        {
            lp += 1;
        }
    }
}
