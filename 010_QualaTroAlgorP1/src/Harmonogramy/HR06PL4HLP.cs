/*
 * Reads the CBHR06OKRES combo box into the inherited combo field, then runs HARMHELP.
 */
using System.Data.SqlClient;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
    public class HR06PL4HLP : AlgorBase
    {
        public void A00()
        {
            combo = ReadCombo("CBHR06OKRES");
            RunAlgor("HARMHELP");
        }
    }
}
