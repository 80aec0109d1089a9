/*
 * Adds two object-typed fields to a partial report class based on ReportBase.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUP : ReportBase
    {
        private object vat_1;
        private object kum_2;
    }
}
