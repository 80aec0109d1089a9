using QualaTro.Algor;
using System;
using QualaTro.Algor.ExtensionMethods;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class SWTRANS : ReportBase
    {
        /// <summary>
        /// Typed as Object, so readers must cast; stays null until assigned.
        /// </summary>
        private Object drupozost;
    }
}
