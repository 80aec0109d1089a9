/*
 * Stores the HR03 toolstrip's HR03_prrmm value in the inherited combo field, then runs HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR03PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HR03", "HR03_prrmm");
            RunAlgor("HARMHELP");
        }
    }
}
