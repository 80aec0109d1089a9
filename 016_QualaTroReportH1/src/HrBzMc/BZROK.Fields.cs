/*
 * Declares further per-instance fields of BZROK; the dynamic ones have their member access bound
 * at run time.
 */
namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : global::QualaTro.Algor.ReportBase
    {
        private global::System.Object p02L;
        private dynamic p03L;
        private dynamic p04L;
        private global::System.Object sumDR0;
        private dynamic THarUr;
        private dynamic TRzym;
        private dynamic TsumDR;
        private dynamic TsumGR;
    }
}
#pragma warning restore 1591
