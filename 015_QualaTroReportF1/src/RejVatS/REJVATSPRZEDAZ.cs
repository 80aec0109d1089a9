/*
 * Extends the partial report class derived from ReportBase with one field.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Report.F1.RejVatS
{
    public partial class  REJVATSPRZEDAZ:ReportBase
    {
        /// <summary>
        /// Typed as object, so any value fits here.
        /// </summary>
        private object kum_2;
    }
}
