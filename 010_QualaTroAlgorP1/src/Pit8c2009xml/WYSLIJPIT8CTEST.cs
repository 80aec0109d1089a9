/*
 * Reads the KS24A year and asks for confirmation. It then passes each signed PIT8C declaration id
 * that passes the status filter to DeklSendTest, and refreshes the KS24A grid.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class WYSLIJPIT8CTEST : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));

            k = ShowM("Czy chcesz wysłać deklaracje PIT 8C ?", "XML TEST", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // 6 is the value of DialogResult.Yes, so any other answer returns without querying or
            // refreshing.
            if (k != 6) return;
            SqlSetCommand(" select id from pl_deklaracja where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)");
            SqlAddParameter("_rok", _rok);
            SqlOpenQuery();
            dynamic row;
            // Ids are sent one by one inside the read loop, and the grid refresh waits until every
            // row is processed.
            while (SqlRead(out row))
                DeklSendTest(row[0]);

            GridRefresh("KS24A");
            ShowM("Wysyłanie deklaracji zostało zakończone.");

        }
    }
}
