/*
 * Refreshes the PRR04 counters and, when the active combo is CBSTATUS, reloads the kraty.kr_zlec
 * grid filtered by year, register and optional package status.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR04A : QualaTro.Algor.AlgorBase
    {

        public void A03()
        {
            RefreshCounters("PRR04");
        }
        public void A13()
        {
            if (Combo == "CBSTATUS")
            {
                rr = GetToolStripValue("PRR04A", "PRR04A_rok_kal");
                zz = GetToolStripValue("PRR04A", "PRR04A_id_kr_rejestry_zlec");
                find = ReadCombo("CBSTATUS");
                // The ~ operator regex-matches the year against rok_kal cast to text; the
                // placeholders are filled by plain text replacement.
                wh = " rok_kal::text ~':r' and status > 0 and id_kr_rejestry_zlec=:z ";
                wh = Replace(wh, ":r", ToString(rr));
                wh = Replace(wh, ":z", ToString(zz));
                // An empty status keeps every order; otherwise at least one package must have that
                // status_prod.
                if (Length(find) > 0)
                {
                    wh = wh + " and exists (select id from kraty.kr_paczki where id_kr_zlec=kraty.kr_zlec.id and status_prod="
                    +  ToString(find) + ") ";
                }
                GridSelect("*", "kraty.kr_zlec", wh,"","","","nr_zlec,nr_podzlec");
            }
        }
    }
}
