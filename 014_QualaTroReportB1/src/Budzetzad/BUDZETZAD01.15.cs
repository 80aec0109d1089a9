using QualaTro.Algor;
using QualaTro.Dadyn;
using QualaTro.Report.B1.Zadbut;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table;
using QualaTro.Common;
using Zennotec.Util;
using QualaTro.Report.B1.Aktywap;

namespace QualaTro.Report.B1.Budzetzad {
    public partial class BUDZETZAD01 : ReportBase {
    /// <summary>
    /// Sets nothing itself; the parameterless ReportBase constructor runs implicitly before this
    /// body.
    /// </summary>
    public BUDZETZAD01() {
        }
    }
}
