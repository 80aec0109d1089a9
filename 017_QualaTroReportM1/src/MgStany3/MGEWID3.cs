/*
 * Prints one record of a stock report: the first record of a group prints a header with its
 * balance, then each record adds its quantities to running totals and prints either a document
 * line with the running balance or a summary line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany3
{
    public partial class MGEWID3 : ReportBase
    {
        public void A01()
        {
            is_dok = (t[18] == -1) ? false : true;

            // A zero lp_2 marks the group's first record, so the header prints and t2d is reset
            // only then.
            if( lp_2 == 0) 
            {
                t2p = Tabl(t[5], t[6], t[7], t[8]);
                t2m = Tabl(t[9], t[10], t[11], t[12]);
                ujemne = "";
                // For example, t2p {10,_,3,_} and t2m {2,_,1,_} give 10-3+2-1 = 8; a negative
                // result flags the row with "!!!!!".
                ilosc_stan = t2p[0] - t2p[2] + t2m[0] - t2m[2];
                if( ilosc_stan < 0m)
                {
                    lp_ujemne = lp_ujemne + 1;
                    ujemne = "!!!!!";
                }
                t1 = Tabl(t[0], t[1], t[2], t[3], t[4], "");

                DruP("p01", t[0], t[1], t[2], t[3], ujemne, "", "P", t[5], t[6], t[7], t[8], t[5] - t[7], t[6] - t[8]);
                // This reset must come before the additions below.
                t2d = Tabl(0m, 0m, 0m, 0m);
           }
           t2d[0] =t2d[0]+t[13];
           t2d[1] =t2d[1]+t[14];
           t2d[2] =t2d[2]+t[15];
           t2d[3] =t2d[3]+t[16];

           if( is_dok) 
           {
                color_dok =  ! color_dok;
                d_color = color_dok ? "d01" : "d02";
                // The balance is the header's t2p plus the accumulated t2d, so it carries over
                // between records.
                DruP(d_color, "", t[21], t[22], t[23], t[24], t[25], t[26], t[13], t[14], t[15], t[16], t2p[0] - t2p[2] + t2d[0] - t2d[2], t2p[1] - t2p[3] + t2d[1] - t2d[3]);
           }
           else
           {
                 if( n_synt < 2) 
                 {
                      LineMove(-1, 2);    
                 }
                DruP("p11", "", t1[4], "", "", "", "", "", "", "", "", "", "", "", "", "");
           }
           lp_2 = lp_2 + 1;
        }
    }
}
