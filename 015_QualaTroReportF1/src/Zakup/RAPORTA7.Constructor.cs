/*
 * Gives the partial RAPORTA7 report class its public parameterless constructor.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
using System.Xml.Serialization;

namespace QualaTro.Report.F1.Zakup
{
    public partial class RAPORTA7 : ReportBase
    {
        /// <summary>
        /// Empty body: construction relies on ReportBase and any field initializers.
        /// </summary>
        public RAPORTA7()
        {
        }
    }
}
