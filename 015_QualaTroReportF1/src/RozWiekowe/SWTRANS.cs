using QualaTro.Algor;
using System;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class SWTRANS : ReportBase
    {
        /// <summary>
        /// Dynamic, so readers bind at run time; stays null until assigned.
        /// </summary>
        private dynamic drupozost;
    }
}
