/*
 * Declares the report class's public parameterless constructor, which does no work of its own.
 */
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA3 : Eden.Algor.ReportBase
    {
        /// <summary>
        /// Only the implicit base ReportBase constructor runs.
        /// </summary>
        public RAPORTA3()
        {
        }
    }
}
