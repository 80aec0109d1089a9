/*
 * Handles a quantity change on an invoice position by refreshing the SR01 and SR01VELSAVIK
 * counters and checking the VelsavikMagUpdate view flag. If the flag is set and the master status
 * is 3, control passes to A62, which cancels the posting through a database function and shows a
 * reprint warning; otherwise the flag is cleared. Both panels are then recalculated with algorithm
 * 41 and redrawn.
 */
using Microsoft.CSharp;
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ : QualaTro.Algor.AlgorBase
    {
        public void A02()
        {// Zmiana ilości w pozycji faktury
            delete_dekret = false;
            RefreshCounters("SR01");
            RefreshCounters("SR01VELSAVIK");
            dynamic[] velsavikMagUpdate = ReadView("VelsavikMagUpdate");
            if (velsavikMagUpdate[0] == true)
            {// 0 - czy aktualizować
                ST = ReadFieldMasterMaster(new string[] { "status" });
                if (ST[0] == 3)
                {// Jeżeli faktura ma status 3 - zatwierdzona
                    A62();
                }
                else
                {
                    SaveView(":VelsavikMagUpdate", false);
                }
            }
            // This runs on every path, even when no update was requested.
            RunAlgor("SR01", 41);
            RefreshPcBox("SR01");
            RunAlgor("SR01VELSAVIK", 41);
            RefreshPcBox("SR01VELSAVIK");
        }
        public void A62()
        {// Edycja pozycji - anulowanie dekretacji
            TS = ReadFieldPanel(new string[] { "SR01", "id", "lp_dz" });
            // When lp_dz is not empty, A62 returns before clearing :VelsavikMagUpdate, so the update
            // flag stays set.
            if (!IsEmpty(TS[1]))
            {
                return;
            }
            SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)");
            SqlAddParameter("id_s", TS[0]);
            SqlOpenQuery();
            KOM = ReadSelect();
            // Only a non-empty function result refreshes the position grid on this id and the
            // posting grid.
            if (KOM[0] != "")
            {
                GridRefreshMyForm("SR01", TS[0]);
                GridRefreshMyForm("SR01DEK");
            }
            k = ShowM("\n\n\nZostały zmienione dane w dokumencie magazynowym \n\n Konieczne jest ponowne wydrukowanie faktury ! \n\n\n\n Naciśnij Anuluj w celu zamknięcia komunikatu\n\n\n\n", "Komunikat", 5);
            // Any answer other than 2 re-runs A62 from the start, so the cancel function and the
            // message repeat until 2 is chosen; only that path clears the flag.
            if (k != 2)
            {
                A62();
                return;
            }
            SaveView(":VelsavikMagUpdate", false);
        }
    }
}
