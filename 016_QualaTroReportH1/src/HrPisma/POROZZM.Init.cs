/*
 * Gives this report class an initialization step that performs no work.
 */
namespace QualaTro.Report.H1.HrPisma
{
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Runtime.CompilerServices;

    public partial class POROZZM : ReportBase
    {
        /// <summary>
        /// The empty body does not call base.Init, so calling Init on this class runs nothing.
        /// </summary>
        public override void Init()
        {
        }
    } // class POROZZM
} // namespace QualaTro.Report.H1.HrPisma
