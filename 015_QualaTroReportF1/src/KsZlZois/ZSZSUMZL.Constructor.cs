/*
 * Gives the partial ZSZSUMZL report class an empty parameterless constructor.
 */
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZSZSUMZL : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// The body is empty, but ReportBase's parameterless constructor still runs implicitly.
        /// </summary>
        public ZSZSUMZL()
        {
        }
    }
}
