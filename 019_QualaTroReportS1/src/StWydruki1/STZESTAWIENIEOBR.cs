using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
        /// <summary>
        /// Starts as null until assigned; typed dynamic.
        /// </summary>
        private dynamic am = null;
    }
}
