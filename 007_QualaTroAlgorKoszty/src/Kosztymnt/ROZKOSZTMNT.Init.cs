/*
 * Overrides the ReportBase Init with an empty body, adding no initialisation steps.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymnt
{
    public partial class ROZKOSZTMNT : ReportBase
    {
        public override void Init()
        {
        }
    }
}
