/*
 * Reads the year from the KS24A toolbar, asks for confirmation, passes each selected signed PIT8C
 * declaration id for that year to DeklSend, then refreshes the KS24A grid.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class WYSLIJPIT8CPROD : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));

            k = ShowM("Czy chcesz wysłać deklaracje PIT 8C ?", "XML PROD.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (k != 6) return;
            // A null status counts as 0 and is selected, and statuses from 200 to 399 are skipped
            // except 300. So 150 and 300 are sent, but 250 is not.
            SqlSetCommand(" select id from pl_deklaracja where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)");
            SqlAddParameter("_rok", _rok);
            SqlOpenQuery();
            dynamic row;
            while (SqlRead(out row))
                DeklSend(row[0]);

            GridRefresh("KS24A");
            ShowM("Wysyłanie deklaracji zostało zakończone.");

        }
    }
}
