/*
 * Prints a two-part closing summary when druk_podsumowanie is set. Each row of the KUIDESUM store
 * is listed, first with columns 2 to 5 and then with the ZUS columns 8 to 11, and each part ends
 * with an ŁĄCZNIE total. A03 works on the shared fields r, keyV, tab and tab_r. Each row is summed
 * into tab_r before its minutes are carried, so each total is carried once from the raw sums.
 */
using QualaTro.Report;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class KURCH1 : ReportBase
    {
         public void A03() {
              if (druk_podsumowanie)
               {
                // A new page is forced only when podsumowanie is set; otherwise the summary
                // continues on the current page.
                if (podsumowanie) NowaStrona();
                // r is the row count of KUIDESUM and bounds both loops, which read rows by 1-based
                // position.
                r = DTVCount("KUIDESUM");
                LineMin(r+1,"p04");
                DruP("r04","","","","","","","","","","");
                DruP("r04","","Podsumowanie zbiorcze :","","","","","","","","");
                DruP("r04","","","","","","","","dni.kal.","dni.rob.","godz.rob.","min.rob.");
                // Sorting here fixes the row order for both parts, since the second loop reads the
                // same positions without sorting again.
                DTVSort("KUIDESUM");
                for(int nr_os=1; nr_os<=r; nr_os++)
                 {
                  keyV=DTVReadKeyV("KUIDESUM",nr_os);
                  tab=DTVTabl("KUIDESUM",keyV);
                  // The row is added to the running total before its minutes are carried, so tab_r
                  // holds raw minutes.
                  tab_r=TablSum(tab_r,tab);

                  if (tab[5]>=60)
                   {
                    // Carries whole hours out of the minutes: for 135 minutes, 135%60 is 15,
                    // (135-15)/60 adds 2 hours to tab[4], and tab[5] becomes 15.
                    tab[4]=tab[4]+Round((tab[5]-tab[5]%60)/60,0);
                    tab[5]=tab[5]-60*Round((tab[5]-tab[5]%60)/60,0);
                    DruP("r04","","",tab[6],tab[7],tab[1],"","",tab[2],tab[3],tab[4],tab[5]);
                   }
                  else
                   DruP("r04","","",tab[6],tab[7],tab[1],"","",tab[2],tab[3],tab[4],tab[5]);
                 }
                DruP("r04","","","","","","","","","","","");
                // The total gets the same carry, applied to its summed raw minutes.
                if (tab_r[5]>=60)
                 {
                  tab_r[4]=tab_r[4]+Round((tab_r[5]-tab_r[5]%60)/60,0);
                  tab_r[5]=tab_r[5]-60*Round((tab_r[5]-tab_r[5]%60)/60,0);
                  DruP("r04","","ŁĄCZNIE","","","","","",tab_r[2],tab_r[3],tab_r[4],tab_r[5]);
                 }
                else
                 DruP("r04","","ŁĄCZNIE","","","","","",tab_r[2],tab_r[3],tab_r[4],tab_r[5]);

                // Clears the running total so the ZUS part sums from zero.
                tab_r=Tabl("","",0,0,0,0,"","",0,0,0,0);
                LineMin(r+1,"p04");
                DruP("r04","","","","","","","","","","");
                DruP("r04","","Podsumowanie zbiorcze ZUS:","","","","","","","","");
                DruP("r04","","","","","","","","dni.kal.","dni.rob.","godz.rob.","min.rob.");

                for(int nr_os=1; nr_os<=r; nr_os++)
                 {
                  keyV=DTVReadKeyV("KUIDESUM",nr_os);
                  tab=DTVTabl("KUIDESUM",keyV);
                  tab_r=TablSum(tab_r,tab);

                  // Same carry as above, applied to the ZUS hour and minute columns 10 and 11.
                  if (tab[11]>=60)
                   {
                    tab[10]=tab[10]+Round((tab[11]-tab[11]%60)/60,0);
                    tab[11]=tab[11]-60*Round((tab[11]-tab[11]%60)/60,0);
                    DruP("r04","","",tab[6],tab[7],tab[1],"","",tab[8],tab[9],tab[10],tab[11]);
                   }
                  else
                   DruP("r04","","",tab[6],tab[7],tab[1],"","",tab[8],tab[9],tab[10],tab[11]);
                 }
                DruP("r04","","","","","","","","","","","");
                if (tab_r[11]>=60)
                 {
                  tab_r[10]=tab_r[10]+Round((tab_r[11]-tab_r[11]%60)/60,0);
                  tab_r[11]=tab_r[11]-60*Round((tab_r[11]-tab_r[11]%60)/60,0);
                  DruP("r04","","ŁĄCZNIE ZUS","","","","","",tab_r[8],tab_r[9],tab_r[10],tab_r[11]);
                 }
                else
                 DruP("r04","","ŁĄCZNIE ZUS","","","","","",tab_r[8],tab_r[9],tab_r[10],tab_r[11]);
               }
        }
    }
}
