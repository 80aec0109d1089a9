/*
 * Ends a level-4 group of the report by printing an N minus Z difference row from t4n and t4z;
 * when sortg is "2" it also rolls those totals into t5n/t5z and resets them.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
        public void A14()
        {
            if (sortg == "2")                     // Nieróżnicujące
            {

                if (lp_4 > 1)
                {
                    // Last three columns are index 8, index 9 and their difference, e.g.
                    // t4n[8]=100, t4z[8]=30, t4n[9]=50, t4z[9]=10 gives 70, 40, 30.
                    DruY("p04", "", naz_kon, "", "", "", "", "", "N-Z", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);

                }
                else
                {
                    LineMove(-1, "p04");
                    DruP("p04", "", "", "", "", "", "", "", "", "", "", "");
                }
                LineMove(2,1);
                // The first group copies the tables and later groups add to them, so lp_5 counts
                // the groups held in t5n/t5z.
                if (lp_5 == 0)
                {
                    t5n = TablCopy(t4n);
                    t5z = TablCopy(t4z);
                }
                else
                {
                    t5n = TablSum(t5n, t4n);
                    t5z = TablSum(t5z, t4z);
                }
                // The next group must start from zeroed tables and counter.
                t4n = SqlZerujT(t4n);
                t4z = SqlZerujT(t4z);
                lp_4 = 0;
                lp_5 = lp_5 + 1;
              
            }
   
            else                                 // Róznicujace
            {
                if (lp_4 > 1)
                {
                       DruP("p04", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
            }
        }
    }
}
