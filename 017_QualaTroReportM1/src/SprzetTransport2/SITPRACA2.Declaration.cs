namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPRACA2 : QualaTro.Algor.ReportBase
    {
    }
}
