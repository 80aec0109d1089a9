using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT1 : ReportBase
    {
        /// <summary>
        /// Name fields are dynamic, so any value fits.
        /// </summary>
        private dynamic naz3;
        private dynamic naz4;
        private dynamic naz5;
        private dynamic naz6;
        private dynamic naz7;
        private dynamic naz8;
        /// <summary>
        /// Selection values are also dynamic.
        /// </summary>
        private dynamic sel3;
        private dynamic sel4;
        private dynamic sel5;
    }
}
