using System.Drawing.Printing;
using QualaTro.Algor;

using System.Drawing.Drawing2D;
using System.Reflection.Emit;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Declared as object, so callers must cast before using it.
        /// </summary>
        object drupozost;
    }
}
