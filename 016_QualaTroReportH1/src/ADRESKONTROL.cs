using QualaTro.Algor;

namespace QualaTro.Report.H1
{
    namespace HrKontrola
    {
        public partial class ADRESKONTROL : ReportBase
        {
        }
    }
}
