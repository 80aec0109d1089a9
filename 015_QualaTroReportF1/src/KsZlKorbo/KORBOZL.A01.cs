/*
 * Processes one input row t1 per call, keeping state across calls in kon_old, rmkal_old and the
 * running tables tsb and tq. When column 1 differs from the previous row, it starts a new group:
 * it builds the tp/tb/to/tn tables, prints a header and adds WAL entries. Detail rows then add to
 * tsb.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlKorbo
{
    public partial class KORBOZL : ReportBase
    {
        /// <summary>
        /// Obliczaj
        /// </summary>
        public void A01()
        {
            rmkal_new = t1[6];
            kon_new   = t1[1];
            nazwa_kon = t1[2];

            // tqq is built for every row; it seeds tq when a new group starts and is added to tq
            // for each later row of the same group.
            tqq = Tabl(t1[28], t1[29]);

            if (kon_old != kon_new) // Zmiana konta wg total sorting.
            {
                kon_old = kon_new;
                tp = Tabl(t1[1], t1[2], "P", t1[24], t1[25]);
                tb = Tabl(t1[1], t1[2], "B", t1[26], t1[27]);
                to = Tabl(t1[1], t1[2], "O", t1[28], t1[29]);
                tn = Tabl(t1[1], t1[2], "N", t1[24] + t1[26], t1[25] + t1[27]);
                tq = TablCopy(tqq);

                DruP("p02", tp[0], "", "", "", "", "", "", "", "", "", "", "", "", "", tp[2], tp[3], tp[4]);
                LineMove(-1, "p02");
                DruY("e02", "", "", "", "", "", tp[1], "", "", "", "", "", "", "", "", "", "", "");

                // WAL3 entries are added only when trimmed column 3 differs from column 1, while
                // WAL0 entries are added for every new group.
                if (!Equals(Trim(t1[1]), Trim(t1[3]))) {
                    DTVAdd("WAL3P", t1[3], t1[3], t1[4], "P", t1[24], t1[25]);
                    DTVAdd("WAL3B", t1[3], t1[3], t1[4], "B", t1[26], t1[27]);
                    DTVAdd("WAL3N", t1[3], t1[3], t1[4], "N", t1[24] + t1[26], t1[25] + t1[27]);
                }

                DTVAdd("WAL0P", "Z", "", "Razem", "P", t1[24], t1[25]);
                DTVAdd("WAL0B", "Z", "", "Razem", "B", t1[26], t1[27]);
                DTVAdd("WAL0N", "Z", "", "Razem", "N", t1[24] + t1[26], t1[25] + t1[27]);

                tsb = TablSum(tsb, tp); // tsb + tp
            }
            else
            {
                tq = TablSum(tq, tqq);
            }

            if (rmkal_old != rmkal_new) // Rozdzial<>Rozdzial[-1]
            {
                rmkal_old = rmkal_new;
                // The section banner is printed only when mca differs from mcb.
                if (mca != mcb)
                {
                    DruP("p01", "", "", "*** " + rmkal_new + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                }
            }

            // Rows with column 8 below zero print no detail line and leave lp_1 and tsb unchanged,
            // though they still feed tq and any group header.
            if (t1[8] > -1)
            {
                lp_1 = lp_1 + 1;
                DruP("p01", "", t1[10], t1[15], t1[16], t1[17], t1[18], t1[19], t1[20], t1[12], t1[9], t1[13], t1[22], t1[21], t1[23], t1[14], t1[28], t1[29]);

                tso = Tabl(t1[1], t1[2], "", t1[28], t1[29]);
                tsb = TablSum(tsb, tso); // tsb+tso
            }
        }
    }
}
