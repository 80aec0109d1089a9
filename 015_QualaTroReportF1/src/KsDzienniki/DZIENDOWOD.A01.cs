/*
 * Prints or sums one document of a daily ledger report. In register mode it prints the document's
 * P, M and R lines and checks the balances. Otherwise it only accumulates the totals, printing a
 * Razem line when s_ndowo is set.
 */
#pragma warning disable 1591
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        public void A01()
        {
            if (druk_rejestr)
            {
                // Snapshot of the debit and credit totals before this document, so the check below
                // can measure what this document added.
                dynamic wn_p = wn_k + wn_b;
                ma_p = ma_k + ma_b;

                DruP("p03", "", "",
                    t1[0],
                    "",
                    t1[1],
                    "", "",
                    t1[3],
                    "", "", "", "", "", "P",
                    t1[6],
                    t1[7]);

                // Adding t1[6] and t1[7] before the load means the later difference covers both
                // these values and whatever the load adds to wn_b and ma_b.
                wn_b+= t1[6];
                ma_b+= t1[7];
                DTVDruLoad(t1[0] + t1[1], "p01|3", TQ, "wn_b+18|ma_b+19", 2, 0);

                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "M",
                    t1[8],
                    t1[9]);
                i_m+= 1;
                wn_m+= t1[8];
                ma_m+= t1[9];
                LineMove(-1, 1);

                // Example: wn_k+wn_b was 100, t1[6] is 30 and the load adds 20, so the difference
                // is 50. Any t1[10] other than 50 prints a D line and counts an error in il_blad.
                if ((wn_k + wn_b - wn_p) != t1[10] || (ma_k + ma_b - ma_p) != t1[11])
                {
                    DruP("p03", "", "", "", "", "", "", "",
                        "Niezgodność stanów i dokumentów",
                        "", "", "", "", "", "D",
                        wn_k + wn_b - wn_p,
                        ma_k + ma_b - ma_p);
                    LineMove(-1, 1);
                    il_blad++;
                }

                DruP("p04", "", "",
                    t1[0],
                    "",
                    t1[1],
                    "", "",
                    t1[3],
                    "", "", "", "", "", "R",
                    t1[10],
                    t1[11]);
            }
            else if (!IsEmpty(s_ndowo))
            {
                // Totals restart at zero so the Razem line shows only what the load sums for this
                // document. t1[6] and t1[7] are not added here.
                wn_b=0;
                ma_b=0;
                DTVDruLoad(t1[0] + t1[1], "p01|3", TQ, "wn_b+18|ma_b+19", 2, 0);
                DruP("p02", "","","","","","","","Razem ","","","","","",
                        " ",wn_b,ma_b);
                i_m+= 1;
                wn_m+= t1[8];
                ma_m+= t1[9];
            }
            else 
            {
                // Same accumulation as register mode, but nothing is printed and no balance check
                // is made.
                wn_b+= t1[6];
                ma_b+= t1[7];
                DTVDruLoad(t1[0] + t1[1], "p01|3", TQ, "wn_b+18|ma_b+19", 2, 0);
                i_m+= 1;
                wn_m+= t1[8];
                ma_m+= t1[9];
            }
        }
    }
}
