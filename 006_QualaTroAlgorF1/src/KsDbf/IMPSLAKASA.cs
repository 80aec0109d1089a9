/*
 * Runs the database function dane.labo_kasy_imp for the current rok and mc while a progress
 * indicator is shown, then shows a completion message.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class IMPSLAKASA : AlgorBase
    {
        public void A00()
        {
            ProgressStart();
            // Both placeholders are cast to int2 in SQL, so rok and mc must fit a smallint.
            SqlSetCommand(" SELECT dane.labo_kasy_imp(:_rok::int2,:_mc::int2) ");
            SqlAddParameter("_rok", rok);
            SqlAddParameter("_mc", mc);
            SqlOpenDml();
            ProgressStop();
            ShowM("Import zakończony", "Import");
        }
    }
}
