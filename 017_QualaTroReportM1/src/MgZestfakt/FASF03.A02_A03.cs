/*
 * Prints a line for the current type and register with its gross, debit and credit sums, then a
 * closing "Razem" line from the r_ totals that A00 zeroes before the run.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.M1.MgZestfakt
{
    /// <summary>
    /// Wydruk wartości zestawień faktur
    /// </summary>
    public partial class FASF03 : QualaTro.Algor.ReportBase
    {

        #region generated
        #region user code
        public void A02()
        {
            DruP("p02", this.typ, this.rej, "", "", "", "", "", "", "", "", br, this.wn, this.ma);
            // The group sums are cleared right after printing so the next group starts at zero,
            // while the r_ totals carry on.
            br = 0m;
            this.wn = 0m;
            this.ma = 0m;
        }
        #endregion
        #endregion

        #region generated
        #region user code
        public void A03()
        {
            DruP("p03", "", "", "Razem", "", "", "", "", "", "", "", r_br, this.r_wn, this.r_ma);
        }
        #endregion
        #endregion
    }
}
