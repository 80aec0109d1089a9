/*
 * Adds rows to table "Q" from the amounts in t[18] and t[25], one call per row. The counter
 * licznik and the sums razem and r_wal carry over between calls, so calls must run in order. When
 * t[4] contains "x", each call adds a rounded share. Otherwise only the call with licznik at 1
 * adds the whole amounts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaN7
{
    public partial class GFAKTURAN7 : ReportBase
    {
        #region A21
        public void A21()
        {
            nvb = t[18];
            wal = t[25];
            o = ToString(t[3]);

            if (Contains(t[4], "x"))
            {
                tx = DTVTabl("S", t[19]);

                // ostatnia rata dostaje resztę do pełnej kwoty
                if (tx[7] == licznik)
                { kwota = nvb - razem; }
                else
                { kwota = Round(nvb * t[12] / tx[5] + t[13], 2); }

                dynamic kwotaWal;
                // The currency amount is split the same way, with r_wal as its running sum.
                if (tx[7] == licznik)
                { kwotaWal = wal - r_wal; }
                else
                { kwotaWal = Round(wal * t[12] / tx[5] + t[13], 2); }

                t[4] = ReplSelect(0, "t", t[4]);
                t.DTVAdd(
                    "Q", o + t[4] + t[5] + t[20] + t[22] + t[23] + t[24],
                        o, t[4], t[5], kwota, t[20], t[22], t[23], t[24], kwotaWal);

                // Example: nvb 100, t[12] 1, tx[5] 3 and t[13] 0 give 33.33 twice. The row where
                // tx[7] equals licznik then gets 100 - 66.66 = 33.34.
                razem = razem + kwota;
                r_wal = r_wal + kwotaWal;
            }
            else
            {
                if (licznik == 1)
                {
                    t[4] = ReplSelect(0, "t", t[4]);
                    t.DTVAdd(
                        "Q", o + t[4] + t[5] + t[20] + t[22] + t[23] + t[24],
                            o, t[4], t[5], nvb, t[20], t[22], t[23], t[24], wal);
                }
            }
            // The counter advances on every call, including calls that add no row.
            licznik = licznik + 1;
        }
        #endregion
    }
}
