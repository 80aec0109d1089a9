/*
 * Adds three fields of type object to the partial report class NOTAODSETW, which derives from
 * ReportBase.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
    {
    public partial class NOTAODSETW : ReportBase
        {
        object c_kw1w;
        object c_kw2;
        object c_kw2w;
        }
    }
