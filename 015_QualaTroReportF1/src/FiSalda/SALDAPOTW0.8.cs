using QualaTro.Algor;
namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW0 : ReportBase
    {
    }
}
