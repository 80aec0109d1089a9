using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT1 : ReportBase
    {
        /// <summary>
        /// Name fields are typed object, so any value fits and readers must cast.
        /// </summary>
        private object naz3;
        private object naz4;
        private object naz5;
        private object naz6;
        private object naz7;
        private object naz8;
        /// <summary>
        /// Selection values are also untyped objects and need a cast when read.
        /// </summary>
        private object sel3;
        private object sel4;
        private object sel5;
    }
}
