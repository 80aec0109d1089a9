using System.Drawing.Printing;
using QualaTro.Algor;

using System.Drawing.Drawing2D;
using System.Reflection.Emit;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Declared dynamic, so callers use it without a cast.
        /// </summary>
        dynamic drupozost;
    }
}
