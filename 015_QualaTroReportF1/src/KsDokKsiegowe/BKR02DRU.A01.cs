/*
 * Handles the current record in t: sends its fields to DruP under one of two template keys and,
 * when t[6] is not "N", adds signed t[9] and t[10] amounts to totals shared across the partial
 * class.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU : ReportBase
    {
        public void A01()
        {

            if (t[6] == "N")
            {
                // Both calls pass the same fields, with t[12] placed between t[7] and t[8]; only
                // the template key differs.
                DruP("p03",
                               t[0],
                               t[1],
                               t[2],
                               t[3],
                               t[4],
                               t[5],
                               t[6],
                               t[7],
                               t[12],
                               t[8],
                               t[9],
                               t[10]
                );

            }
            else
            {
                DruP("p05",
                               t[0],
                               t[1],
                               t[2],
                               t[3],
                               t[4],
                               t[5],
                               t[6],
                               t[7],
                               t[12],
                               t[8],
                               t[9],
                               t[10]
                );

                // Kinds "3" and "4" in t[7] are subtracted: with t[9] = 100 and t[7] = "3", each
                // first total drops by 100.
                op = (t[7] == "3" || t[7] == "4") ? -1 : 1;

                // When t[13] is false the amounts go into three pairs, tobr, ts and tr; otherwise
                // only into tobrp.
                if (!t[13])
                {
                    tobr[0] = tobr[0] + op * t[9];
                    tobr[1] = tobr[1] + op * t[10];
                    ts[0] = ts[0] + op * t[9];
                    ts[1] = ts[1] + op * t[10];
                    tr[0] = tr[0] + op * t[9];
                    tr[1] = tr[1] + op * t[10];
                }
                else
                {
                    tobrp[0] = tobrp[0] + op * t[9];
                    tobrp[1] = tobrp[1] + op * t[10];
                }
            }

            if (!IsEmpty(t[14]))
            {
                // An empty t[14] leaves d_ks and osoba as an earlier record set them.
                d_ks = t[14];

                osoba = t[15];

            }

        }
    }
}
