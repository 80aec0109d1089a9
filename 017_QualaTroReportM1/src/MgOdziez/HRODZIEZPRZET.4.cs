namespace QualaTro.Report.M1.MgOdziez
{
    using QualaTro.Algor;

    public partial class HRODZIEZPRZET : ReportBase
    {
    }
}
