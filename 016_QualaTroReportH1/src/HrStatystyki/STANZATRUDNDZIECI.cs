namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Both fields stay null until first assigned.
        /// </summary>
        private dynamic lp_sum;
        private object old_prac;
    }
}
