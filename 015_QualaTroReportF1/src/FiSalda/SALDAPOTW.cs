namespace QualaTro.Report.F1.FiSalda
{
    public partial class SALDAPOTW : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Dynamic and starts null; readers must handle null.
        /// </summary>
        dynamic sortuj2 = null;
    }
}
