namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZROK : global::QualaTro.Algor.ReportBase
    {
        private global::System.Object p02L;
        private global::System.Object p03L;
        private global::System.Object p04L;
        private global::System.Object sumDR0;
        private global::System.Object THarUr;
        private global::System.Object TRzym;
        private global::System.Object TsumDR;
        private global::System.Object TsumGR;
    }
}
#pragma warning restore 1591
