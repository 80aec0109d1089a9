/*
 * Part of a report class derived from ReportBase, holding only its constructor.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;
using System.Diagnostics.Contracts;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {

        /// <summary>
        /// The body is empty, so only ReportBase's parameterless constructor runs.
        /// </summary>
        public ANALKONTZL2()
        {


        }
    }
}
