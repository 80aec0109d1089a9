namespace QualaTro.Report.B1.BudzetKontrola
{
    using QualaTro.Algor;

	
public partial class BZAR01SPECDRUBZ : ReportBase
    {
    }
}
