using System.Drawing.Printing;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.FiSaldaEuro
{
    public partial class SALDAPOTWWAL : Algor.ReportBase
    {     
    }
}
