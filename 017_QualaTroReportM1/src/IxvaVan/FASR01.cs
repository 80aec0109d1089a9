namespace QualaTro.Report.M1.IxvaVan
{
    using QualaTro.Algor;
    
    public partial class FASR01 : ReportBase
    {
    }
}
