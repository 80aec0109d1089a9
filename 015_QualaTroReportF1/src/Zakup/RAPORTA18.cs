/*
 * Adds two object-typed fields to the partial report class RAPORTA18.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA18 : ReportBase
    {
        /// <summary>
        /// Both fields start null until some code assigns them.
        /// </summary>
        object fak_old;
        object sum_poz;
    }
}
