/*
 * Overrides the ReportBase Init hook for this partial report class so that initialisation calls
 * MarginesInit with 1 for all four arguments.
 */
namespace QualaTro.Report.W1.WpMelvetec
{
    using QualaTro.Algor;

    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    public partial class BWR01DRUK : ReportBase
    {
        public override void Init()
        {
            MarginesInit(1, 1, 1, 1);
        }
    }
}
