/*
 * Overrides the ReportBase Init for WYPWAR with an empty body, so the base Init is never called.
 */
using QualaTro.Report.H1.HrPisma;
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
namespace QualaTro.Report.H1.HrPisma
{
    public partial class WYPWAR : ReportBase
    {
        public override void Init() { }
    }
}
