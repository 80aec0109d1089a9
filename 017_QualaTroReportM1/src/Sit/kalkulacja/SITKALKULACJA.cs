/*
 * Adds two untyped private fields to this partial report class, which derives from ReportBase.
 */
using System.Data.SqlClient;

namespace QualaTro.Report.M1.Sit.kalkulacja
{
    public partial class SITKALKULACJA : QualaTro.Algor.ReportBase
    {
        private object Tlp;

        private object Tnaz;
    }
}
