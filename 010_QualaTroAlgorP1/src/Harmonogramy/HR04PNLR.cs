/*
 * Stores the HR04 toolstrip's HR04_okr_zatr value in the inherited combo field, then runs
 * HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR04PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HR04", "HR04_okr_zatr");
            RunAlgor("HARMHELP");
        }
    }
}
