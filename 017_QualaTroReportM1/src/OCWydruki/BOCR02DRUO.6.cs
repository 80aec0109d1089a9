using QualaTro.Algor;


namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR02DRUO : ReportBase
    {
    }
}
