/*
 * Processes one row t1 of the report: prints a detail line, adds its t1[22] and t1[23] values to
 * three summary groups, and builds t2 from the first row before combining each later row into it.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class PRZYCHROZRCH:ReportBase
    {        
        public void A01()
        {
            koszt = "(" + t1[18] + ") " + t1[19];                                          // koszt
            naz = "(" + t1[9] + ") " + t1[14];                          //naz
            // Only the first row prints the identifying columns; later rows leave them blank.
            if (lp == 0)
            {
                dr = "p03";
                if (nazwa_long_xls)
                    dr = "p13";
                DruP(dr, t1[3], t1[7], t1[10], naz, t1[22], t1[23], koszt);
            }
            else
            {
                DruP("p03", "", "", "", "", t1[22], t1[23], koszt);
            }                
            // grup chooses the "SUMA=" key column: "M" uses t1[16], and any unlisted value falls
            // back to t1[8].
            if (grup == "M")
                keyv = t1[16];
            else if (grup == "O")
                keyv = t1[17];
            else if (grup == "D")
                keyv = t1[15];
            else
                keyv = t1[8];
            DTVAdd("SUMA", t1[14], t1[22], t1[23]);
            DTVAdd("SUMA=", keyv, t1[22], t1[23]);
            DTVAdd("OGOLEM", "OGÓŁEM:", t1[22], t1[23]);
            if (lp_2 == 0)
                t2 = TablCopy(t1);
            else
                t2 = TablSum(t2, t1);
            // Both counters advance after the row is processed, so the next call takes the
            // non-first branches.
            lp += 1;
            lp_2 += 1;
        }
    }
}
