/*
 * Takes one row t1, splits it into a key table, a per-currency table and a PLN table, and sends
 * these to the Dru output calls and to DTV under currency, PLN and total keys; tb and t2z
 * accumulate the PLN part across rows.
 */
using QualaTro.Report.F1;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        public void A01()
        {

            t1k = Tabl(t1[3], t1[4], t1[2]);
            t1w = Tabl(t1[1], t1[2], t1[0], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]);

            t1z = Tabl("", "", "PLN", t1[13], t1[14], t1[15], t1[16], t1[17], t1[18], t1[19], t1[20]); 


            konto_old = t1[1]; 
            tb = TablSum(tb, t1z);
            il_linii=DruY("p01", t1[1], t1[2], t1[0], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12]); 
            if(il_linii>0) 
            LineMove(-il_linii, "P01");
            DruT("p02", t1z); 
            
            // This moves forward only when il_linii exceeds two, so the count stays positive; with
            // 5 lines, the earlier move goes back 5 and this one forward 3.
            if(il_linii>2) LineMove(il_linii-2, "P01");

            

            DruP("p03","","","","","","","","","","","","");


            t1w[0] = t1[3];  t1w[1] = t1[4]; 
            DTVAddTabl("WAL", t1[0]+t1[3], "t1w");

            t1z[0] = "";  t1z[1] = "";
            DTVAddTabl("WALP", t1[0]+t1[3], "t1z");

            DTVAddTabl("PLN", "PLN", "t1z");

            // The total entries are keyed by t1[0] alone and show "Razem" instead of the
            // t1[3]/t1[4] labels.
            t1w[0] = "";  t1z[0] = "";
            t1w[1] = "Razem";  t1z[1] = "";

            DTVAddTabl("WALR", t1[0], "t1w");

            DTVAddTabl("WALRP", t1[0], "t1z"); 

            DTVAddTabl("PLNR", "PLN", "t1z");  

            // On the first row t2z starts as a copy, and later rows add to it.
            if(lp_2==0) t2z = TablCopy(t1z);  
            else             t2z = TablSum(t2z,t1z);
            lp_2 = lp_2 + 1;  
 
        }
    }
}
