/*
 * Gives the partial report class a public constructor with no parameters.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class XXXKP05ODRUANAL : ReportBase
    {
        /// <summary>
        /// Runs only the implicit parameterless ReportBase constructor.
        /// </summary>
        public XXXKP05ODRUANAL() { }
    }
}
