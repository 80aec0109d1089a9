/*
 * Adds a dynamically typed private field to a partial report class.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class KURCH1 : ReportBase {
        /// <summary>
        /// Member access on this field is resolved only at run time.
        /// </summary>
        private dynamic tab_r;
    }
}
