#region Using

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : ReportBase
    {
        /// <summary>
        /// Dynamic, like the other script variables.
        /// </summary>
        private dynamic lpprac;
    }
}
