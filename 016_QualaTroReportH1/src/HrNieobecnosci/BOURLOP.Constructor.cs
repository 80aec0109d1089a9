/*
 * Gives the partial BOURLOP report class an empty public parameterless constructor.
 */
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class BOURLOP : ReportBase
    {
        public BOURLOP()
        {

        }
    }
}
