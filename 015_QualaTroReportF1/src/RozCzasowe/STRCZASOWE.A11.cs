/*
 * Processes one row held in t1 for the report. It picks the day count for the row and adjusts one
 * firm's columns. It then ignores the row if its first two fields match the last kept row in tw1.
 * A new row is copied into tw1 and added to tw2, tw3, tw4 and the ts and tr column sums. When
 * sumfak is set, the row is also printed.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
{
    public partial class STRCZASOWE : ReportBase
    {


        public void A11() //modStrZakladka_Nieob
        {
            // The day count is read from index 16 or 17, depending on n_z.
            if (n_z == "N") // stare nagł.pracy
            {
                il_dni_kon = t1[16];
            }
            else // nowe nagł.pracy N_z
            {
                il_dni_kon = t1[17];
            }

            // For example, t1[6]=5, t1[7]=2 and t1[8]=3 become 0, 7 and 8.
            if (idfirm == "WPK" && IsEmpty(t1[3]))
            {
                t1[7] = t1[7] + t1[6];
                t1[8] = t1[8] + t1[6];
                t1[6] = 0.00m;
            }

            // A row is a repeat only when both t1[0] and t1[1] match tw1; repeats add nothing to
            // the sums.
            b_powt = true;
            if (t1[0] != tw1[0])
            {
                b_powt = false;
            }
            if (t1[1] != tw1[1])
            {
                b_powt = false;
            }

            if (b_powt == false)
            {
                // Updating tw1 here makes the next row be compared against this one.
                tw1 = TablCopy(t1);
                tw2 += t1;
                tw3 += t1;
                tw4 += t1;
                tw2[0] = t1[0];
                kontrah = t1[14];
                tw3[0] = t1[0];

                ts[0] = ts[0] + t1[5];
                ts[1] = ts[1] + t1[6];
                ts[2] = ts[2] + t1[7];
                ts[3] = ts[3] + t1[8];
                ts[4] = ts[4] + t1[9];
                ts[5] = ts[5] + t1[10];
                ts[6] = ts[6] + t1[11];
                ts[7] = ts[7] + t1[12];
                ts[8] = ts[8] + t1[13];

                tr[0] = tr[0] + t1[5];
                tr[1] = tr[1] + t1[6];
                tr[2] = tr[2] + t1[7];
                tr[3] = tr[3] + t1[8];
                tr[4] = tr[4] + t1[9];
                tr[5] = tr[5] + t1[10];
                tr[6] = tr[6] + t1[11];
                tr[7] = tr[7] + t1[12];
                tr[8] = tr[8] + t1[13];

                if (sumfak)
                {
                    // Clearing b makes the p04 line print only once before the p03 lines.
                    if (b)
                    {
                        DruP("p04", t1[0], t1[14], "", "", "", "", "", "", "", "", "", "", "", "");
                        b = false;
                    }

                    DruP("p03", t1[0], t1[1], t1[2], t1[3], t1[4], il_dni_kon, t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], t1[13]);
                    il_kontr = il_kontr + 1;
                }
            }
        }
    }



}
