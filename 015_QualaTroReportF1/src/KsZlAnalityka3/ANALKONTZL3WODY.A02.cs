/*
 * A02 returns at once if TablCount(t1) is below one; otherwise it zeroes the wn_/ma_ totals and,
 * when druk_syn is true (an empty value counts as true), increments il_syn and prints every entry
 * stored under "R" plus the first p32 characters of konto_new. Each entry adds t[7] and t[8] to
 * the yearly and running totals, then prints the running balance.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
using QualaTro.Algor;

public partial class ANALKONTZL3WODY: ReportBase
{
    public void A02()
    {
        if (TablCount(t1) < 1) return;
        wn_rok = (decimal)0;
        ma_rok = (decimal)0;
        wn_nar = (decimal)0;
        ma_nar = (decimal)0;
        wn_sal = (decimal)0;
        ma_sal = (decimal)0;
        konto_str = "";
        nazwa_str = "";
        // drukuj_490 takes druk_490 only when t1[0] begins with "490"; any other prefix forces
        // true.
        drukuj_490=((Substring(t1[0],0,p32))=="490")?(druk_490):(true);
        this.FormatDruk("p01",drukuj_490);
        if((this.IsEmpty(druk_syn))) {druk_syn = true;}
        if(druk_syn)
        {
            il_syn = il_syn + 1;
            keyT = "R" + Substring(konto_new,0,p32);
            //6LINE r=DTVCount(keyT)
            r=DTVCount(keyT);
            //7LINE FOR s=1 TO r DO keyV=DTVReadKeyV(keyT,s) t=DTVTabl(keyT,keyV)
            for (int s = 1; s <= r; s++)
            {
                keyV=DTVReadKeyV(keyT,s);
                t=DTVTabl(keyT,keyV);
                // Only the first entry prints the header and adds its t[5]/t[6] opening amounts,
                // so these count once; with r of zero nothing prints and the totals stay zero.
                if (s == 1)
                {
                    konto_str = "";
                    nazwa_str = "";
                    DruP("p12", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t[5], t[6]);
                    wn_nar = wn_nar + t[5];
                    ma_nar = ma_nar + t[6];
                    LineMove(-1,"p02");
                    if (dru)
                    {
                        DruP("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
                    }
                    else
                    {
                        DruY("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
                    }
                    konto_str = t[2];
                    nazwa_str = t[3];
                }
                rm_kal = t[4];
                wn_rok = wn_rok + t[7]; 
                ma_rok = ma_rok + t[8]; 
                wn_nar = wn_nar + t[7]; 
                ma_nar = ma_nar + t[8]; 
                DruP("p13", "", "", rm_kal, "", "", "", "", "", "", "", "", "", "", "", "M", t[7], t[8]);
                //19LINE DruP('p13',                  '','','','','','','', 'N', wn_nar,ma_nar)
                DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", wn_nar, ma_nar);
                // Example: wn_nar 150 and ma_nar 100 give sw 50, printed in the first amount
                // column, while sm is -50 and is skipped; equal totals print neither star line.
                sw = wn_nar - ma_nar;
                //21LINE IF sw > 0 <T>
                if(sw > 0)
                {
                    DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", sw, 0);
                    //22LINE IF sw > 0 DruP('p13',                 '','','','','','','', '*', sw, 0 ) </T>
                    //23LINE IF 0 > sw <T>
                }
                sm = ma_nar - wn_nar;
                if(sm > 0)
                {
                    DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", 0, sm);
                    //24LINE IF 0 > sw DruP('p13',                 '','','','','','','', '*', 0, abs(sw)) </T>
                }
                //25LINE EndFor
            }
            // The R line appears only with more than one entry, because with a single entry wn_rok
            // equals that entry's M line.
            if(r > 1)
            {
                DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "R", wn_rok, ma_rok);
            }
        }
        konto_str = "";
        nazwa_str = "";
    }
}
}
