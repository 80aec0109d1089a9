#region Using

using QualaTro.Algor;

#endregion

namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : ReportBase
    {
        /// <summary>
        /// Typed as object, so any code using it must cast first.
        /// </summary>
        private object lpprac;
    }
}
