/*
 * Both A00 and A01 run identical code: they store the HR05V2 toolstrip's HR05V2_okr_zatr value in
 * the inherited combo field, then run HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR05V2PNLR : AlgorBase
    {
        public void A00()
        {
            combo = GetToolStripValue("HR05V2", "HR05V2_okr_zatr");
            RunAlgor("HARMHELP");
        }

        public void A01()
        {
            combo = GetToolStripValue("HR05V2", "HR05V2_okr_zatr");
            RunAlgor("HARMHELP");
        }
    }
}
