/*
 * Stores the HR04V2 toolstrip's HR04V2_okr_zatr value in the inherited combo field, then runs
 * HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR04V2PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HR04V2", "HR04V2_okr_zatr");
            RunAlgor("HARMHELP");
        }
    }
}
