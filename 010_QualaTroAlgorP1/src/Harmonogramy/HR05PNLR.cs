/*
 * Stores the HR05 toolstrip's HR05_okr_zatr value in the inherited combo field, then runs
 * HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR05PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HR05", "HR05_okr_zatr");
            RunAlgor("HARMHELP");
        }
    }
}
