/*
 * Stores the HS14 toolstrip's HS14_rok value in the inherited combo field, then runs HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HS14PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HS14", "HS14_rok");
            RunAlgor("HARMHELP");
        }
    }
}
