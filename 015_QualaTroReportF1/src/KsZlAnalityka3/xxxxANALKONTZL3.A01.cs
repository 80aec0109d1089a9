/*
 * A01 processes one record per call. When the value at index 0 differs from the one saved by the
 * previous call, it prints a header block and adds the amounts at indexes 3 and 4 into the running
 * totals wn_b and ma_b. On every call it then sums indexes 18 and 19 over the entries stored under
 * a derived key, and prints rows comparing those sums with the record's own amounts.
 */
using System.Drawing.Drawing2D;
using QualaTro.Algor;  


namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class xxxxANALKONTZL3 : ReportBase
    {
        public void A01()
        {                                                              

            // Returns with nothing printed or totalled when TablCount reports fewer than one
            // element.
            if (TablCount(t1) < 1)
                return;


            konto_new = t1[0];
            nazwa_kon = t1[1];


            // konto_old keeps its value between calls, so consecutive records with the same index
            // 0 value print the header only once.
            if (konto_new != konto_old)
            {

                konto_old = konto_new;
                konto_str = "";
                nazwa_str = "";
   
                LineMove(-1, "p04"); 

                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");     // wiersz, 18 kolumn

                
                DruP("p02",              // Wiersz                                 
                     t1[11], "", "", "", "", "",  "", "", "", "", "",  "", "", "", "P", t1[3], t1[4]);

                            
                LineMove(-1, "p02");

                if (dru)
                {
                    DruP("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
                }
                else
                {
                    DruY("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
                }

                // Indexes 3 and 4 are added only when the index 0 value changes, while indexes 5
                // and 6 are added on every call.
                wn_b = wn_b + t1[3];
                ma_b = ma_b + t1[4];
                konto_str = konto_new;
                nazwa_str = nazwa_kon; 
            }                   

            // Sumowanie obrotow i tworzenie wierszy dekretow

            o_wn = 0m;
            o_ma = 0m;
            lp_dekr = 0;

            if (!(roka == rokb && mca == mcb))
            {
                LineMove(-1, 1);

                DruP("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }

            // For example, index 0 "201" and index 2 "03" give the key "Q20103".
            keyT = "Q" + t1[0] + t1[2];

            if (dru)
            {
                DTVDru(keyT, "p01", "TQ");
            }
            else
            {
                DTVDruY(keyT, "p01", "TQ");
            }

            lp_dekr = DTVCount(keyT);
            r = DTVCount(keyT);

            // A count of zero skips the loop and leaves o_wn and o_ma at zero.
            for (int q = 1; q <= r; q++)
            {
                keyV = DTVReadKeyV(keyT, q);
                t = DTVTabl(keyT, keyV);

                o_wn = o_wn + t[18];      // Sumuje po roznych wersjach dekretu
                o_ma = o_ma + t[19];
            }

            // b1 ranges from 0 to 2, and any mismatch prints the "O" row with the computed sums
            // and increments lp_b.
            b1 = (t1[5] != o_wn ? 1 : 0) + (t1[6] != o_ma ? 1 : 0);

            if (b1 > 0)
            {
                DruP("p03", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "O", o_wn, o_ma);

                lp_b = lp_b + 1;
            }

            if (lp_dekr > 1)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
            }

            wn_b = wn_b + t1[5];
            ma_b = ma_b + t1[6];

            if (lp_dekr > 0)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
            }

            // The "*" row needs both amounts to be nonzero, so a single nonzero amount gives b2 =
            // 1 and skips it.
            b2 = (t1[7] != 0m ? 1 : 0) + (t1[8] != 0m ? 1 : 0);

            if (b2 == 2)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
            }
        }

    }
}
