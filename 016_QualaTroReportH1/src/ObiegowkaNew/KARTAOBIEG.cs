/*
 * Declares part of a ReportBase-derived report class with two object-typed fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.ObiegowkaNew
{
    public partial class KARTAOBIEG : ReportBase
    {
        object qm;
        object krata_mata;
    }
}
