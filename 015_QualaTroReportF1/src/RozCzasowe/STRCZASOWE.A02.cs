/*
 * Processes one record held in t1: it picks a day count by the n_z flag, prints a header and a
 * detail line when sumfak is set, and feeds the same values into the SUM, KON and OGOLEM views.
 * Columns 5 to 13 are also added into ts and tr. The header prints only while b is true, and b is
 * cleared here.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : ReportBase
    {
        public void A02()
        {
            // Any other n_z value, including null, takes column 17.
            if (n_z == "N") // normalne
            {
                il_dni_kon = t1[16];
            }
            else
            {
                il_dni_kon = t1[17];
            }

            if (b)
            {
                if (sumfak)
                {
                    DruP("p04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", "");
                }
                // b is cleared even when sumfak is false, so a skipped header is not printed for a
                // later row.
                b = false;
            }

            if (sumfak)
            {
                DruP("p03", "", t1[1], t1[2], t1[3], t1[4], t1[18], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13]);
            }

            // Only the DTVAdd calls below use the converted day count.
            il_dni_kon = ToString(il_dni_kon);

            DTVAdd("SUM", t1[0], t1[14], il_dni_kon, t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13]);
            DTVAdd("KON", "Razem", t1[14], il_dni_kon, t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13]);
            // The OGOLEM row leaves out t1[14] and the day count.
            DTVAdd("OGOLEM", "Ogółem", t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13]);

            // Columns 5 to 13 map to indexes 0 to 8, so t1[9] goes to index 4.
            ts[0] = ts[0] + t1[5];
            ts[1] = ts[1] + t1[6];
            ts[2] = ts[2] + t1[7];
            ts[3] = ts[3] + t1[8];
            ts[4] = ts[4] + t1[9];
            ts[5] = ts[5] + t1[10];
            ts[6] = ts[6] + t1[11];
            ts[7] = ts[7] + t1[12];
            ts[8] = ts[8] + t1[13];

            // Same mapping as above, added into tr.
            tr[0] = tr[0] + t1[5];
            tr[1] = tr[1] + t1[6];
            tr[2] = tr[2] + t1[7];
            tr[3] = tr[3] + t1[8];
            tr[4] = tr[4] + t1[9];
            tr[5] = tr[5] + t1[10];
            tr[6] = tr[6] + t1[11];
            tr[7] = tr[7] + t1[12];
            tr[8] = tr[8] + t1[13];
        }
    }
}
