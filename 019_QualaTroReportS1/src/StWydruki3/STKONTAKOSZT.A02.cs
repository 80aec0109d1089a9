/*
 * Builds one summary row: when analit is false it prints the p03–p05 lines, and in every case it
 * adds the same figures to both the KONTO and RAZEM totals.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.Sql;

namespace QualaTro.Report.S1.StWydruki3
{
    public partial class STKONTAKOSZT: ReportBase
    {
        public void A02()
        {
            lpk = lpk + 1;
            // For example, 100 - 40 + 10 - 5 - 20 gives 45.
            netto = t1[5] - t1[6] + t1[7] - t1[8] - t1[11]; //wartosc

            if (!analit)
            {
                // This runs only when lpk has just become 1.
                if (lpk == 1)
                {
                    lp = lp + 1;
                    DruP("p03", lp, t1[1], "", 0, 0, 0, 0, 0);
                }
                DruP("p04", "", t1[2], t1[3] + " " + t1[4], "", "", "", "", "");
                DruP("p05", "", "", "Razem wartość", t1[5], t1[7], t1[9], t1[11], netto);
                DruP("p05", "", "", "Razem umorzenie", t1[6], t1[8], t1[10], t1[12], 0);
            }

            // This runs whether or not analit is set.
            DTVAdd("KONTO", "Razem konto", t1[1], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], netto);
            DTVAdd("RAZEM", "Podsumowanie kont", t1[1], t1[5], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], netto);
            lp_1 = 0;
        }
    }
}
