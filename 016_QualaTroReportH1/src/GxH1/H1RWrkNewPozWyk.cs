namespace QualaTro.Report.H1.GxH1
{
    partial class H1RWrkNewPozWyk : global::QualaTro.Algor.ReportBase
    {
        private global::System.Object p03L;
        private global::System.Object RWrkDA;
        private global::System.Object RWrkWg;
        private global::System.Object RWrkDotDat;
        private global::System.Object SumDR;
    }
}
#pragma warning restore 1591
