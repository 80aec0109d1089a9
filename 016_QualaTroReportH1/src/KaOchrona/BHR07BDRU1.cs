/*
 * One part of a partial report class derived from ReportBase, overriding Init with no setup steps.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.KaOchrona
{
    #region Raport

    public partial class BHR07BDRU1 : ReportBase
    {
        public override void Init()
        {
        }
    }
    #endregion
}
