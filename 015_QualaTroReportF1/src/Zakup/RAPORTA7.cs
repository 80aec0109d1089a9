/*
 * Partial ReportBase-derived report class declaring six object-typed total fields.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.Zakup {
    public partial class RAPORTA7 : ReportBase {

        object sum_brutto, sum_netto, sum_vat;
        /// <summary>
        /// Second set of totals, separate from the sum_ fields.
        /// </summary>
        object sumk_brutto, sumk_netto, sumk_vat;
    }
}
