/*
 * Processes one row held in t1: chooses il_dni_kon from t1[15] or t1[16] by n_z, prints p04 once
 * while b is set and p03 when sumfak is true, passes the row to three DTVAdd groupings, then adds
 * t1[5]..t1[12] into ts and tr.
 */
using QualaTro.Algor;
using QualaTro.Report.F1;
using System.Data.SqlClient;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class ZATORYPLAT : ReportBase
    {
        public void A02()
        {
            // n_z equal to "N" selects t1[15]; any other value selects t1[16].
            if (n_z == "N")
                il_dni_kon = t1[15];
            else
                il_dni_kon = t1[16];
            // Blanking t1[14] also empties that position in p04 and in the SUM and KON entries.
            if (dl_konta < 16)
                t1[14] = "";
            if (b)
            {
                if (sumfak)
                    DruP("p04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", "");

                // b is cleared even when sumfak is false, so p04 is skipped for that call, not
                // deferred.
                b = false;
            }
            if (sumfak)
            {
                DruP("p03", "", t1[1], t1[2], t1[3], t1[4], t1[17], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            }
            il_dni_kon = ToString(il_dni_kon);
            DTVAdd("SUM", t1[0], t1[14], il_dni_kon, t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            DTVAdd("KON", "Razem", t1[14], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            DTVAdd("OGOLEM", "Ogółem", t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);
            // t1[5]..t1[12] go to slots 0..7 of both ts and tr, giving the two arrays identical
            // increments.
            ts[0] = ts[0] + t1[5];
            ts[1] = ts[1] + t1[6];
            ts[2] = ts[2] + t1[7];
            ts[3] = ts[3] + t1[8];
            ts[4] = ts[4] + t1[9];
            ts[5] = ts[5] + t1[10];
            ts[6] = ts[6] + t1[11];
            ts[7] = ts[7] + t1[12];
            tr[0] = tr[0] + t1[5];
            tr[1] = tr[1] + t1[6];
            tr[2] = tr[2] + t1[7];
            tr[3] = tr[3] + t1[8];
            tr[4] = tr[4] + t1[9];
            tr[5] = tr[5] + t1[10];
            tr[6] = tr[6] + t1[11];
            tr[7] = tr[7] + t1[12];
        }
    }

}
