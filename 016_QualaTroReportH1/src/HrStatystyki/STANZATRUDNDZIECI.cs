namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Both fields are typed object and stay null until first assigned.
        /// </summary>
        private object lp_sum;
        private object old_prac;
    }
}
