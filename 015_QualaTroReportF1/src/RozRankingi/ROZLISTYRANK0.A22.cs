/*
 * Prints one "p02" row from the fields of t2, or an empty "p02" row when lp_2 is 1 or less, then
 * resets lp_2 and adds t2 into the running table t3, counted by lp_3.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using System.Drawing.Printing;


namespace QualaTro.Report.F1.RozRankingi
{
   public partial class ROZLISTYRANK0 : ReportBase
    {

        public void A22()
        {
                        
            naz_kon = t2[14];

            // Caps the name at 50 characters, so a 60-character value keeps only characters 0 to
            // 49.
            if (Length(naz_kon) > 50) // dopisal usekanie podatka na dlzku 50 ?
            {
                naz_kon = Substring(naz_kon, 0, 50);
            }


             nz = t2[0];

               if (lp_2 > 1)
               {


                   DruP("p02", t2[13], "", "", "", naz_kon, "", "", "", t2[8], t2[10], t2[9], t2[11]);
               }

               else   // 20190128 generovanie tabulky predchadzajucich neaktivnych 
               {
                   // When lp_2 is 1 or less, this LineMove call with -1 comes before a "p02" call
                   // whose text arguments are all empty.
                   LineMove(-1, "p02");

                   DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "");


               }
   //20190128 generujeme totalnu tabulku predchadzajucich vsetkych red0 z 3. levelu
         lp_2 = 0;
          // Only a zero lp_3 restarts t3 from a copy of t2; otherwise TablSum adds t2 into the
          // existing t3.
          if (lp_3 == 0)
          {

              t3 = TablCopy(t2);
          }
          else
          { t3 = TablSum(t3, t2);
          }
          
          // lp_3 counts the rows added into t3.
          lp_3 = lp_3 + 1;

        }
    

    }
}
