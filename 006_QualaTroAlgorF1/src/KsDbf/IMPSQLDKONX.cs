/*
 * Calls the server-side function dane.dbf_dkonx with no arguments while a progress indicator is
 * shown, then shows a completion message.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPSQLDKONX : AlgorBase
    {
        public void A00()
        {
            ProgressStart();
            SqlSetCommand(" SELECT dane.dbf_dkonx() ");
            SqlOpenDml();
            ProgressStop();
            ShowM("Import kontrahentów zakończony", "Import");
        }
    }
}
