/*
 * Triggers the server-side function dane.dbf_zo, which holds all the import work, inside
 * ProgressStart and ProgressStop, then reports completion.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPSQLZO : AlgorBase
    {
        public void A00()
        {
            ProgressStart();
            SqlSetCommand(" SELECT dane.dbf_zo()");
            SqlOpenDml();
            ProgressStop();
            ShowM("Import  dokumentów zakończony", "Import");
        }
    }
}
