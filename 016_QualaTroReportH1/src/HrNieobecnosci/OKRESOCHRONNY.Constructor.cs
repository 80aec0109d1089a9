/*
 * Gives the partial report class OKRESOCHRONNY an empty public parameterless constructor.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class OKRESOCHRONNY : ReportBase
    {
        public OKRESOCHRONNY()
        {
        }
    }
}
