/*
 * Asks for confirmation, then passes the id of each signed PIT8C declaration for the
 * toolbar-selected year with status 301–399 to DeklGetUpo, refreshes the KS24B grid and reports
 * completion.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.IO.Pipes;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BPP : AlgorBase
    {
        public void A00()
        {
            _rok = ToInt( GetToolStripValue("KS24B", "KS24B_rok"));
            k = ShowM("Czy chcesz pobrać urzędowy protokół odbioru ?", "XML PROD.", 4, 1);
            // Any answer other than 6 returns before the query runs.
            if (k != 6)
            {
                return;
            }
            SqlSetCommand(@" select id from pl_pit8c_v5 where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and coalesce(status,0) between 301 and 399 ", 0);
            SqlAddParameter("_rok", _rok);
            SqlOpenQuery(0, null);
            dynamic obj;
            while (SqlRead(out obj))
            {
                DeklGetUpo(obj[0]);
            }
            GridRefresh("KS24B");
            ShowM(" Pobranie urzędowego protokołu odbioru zostało zakończone.", "", 0, 0);
        }
    }
}
