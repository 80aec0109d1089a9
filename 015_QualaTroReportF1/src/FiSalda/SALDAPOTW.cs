namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Typed as object and starts null; readers must handle null.
        /// </summary>
        object sortuj2 = null;
    }
}
