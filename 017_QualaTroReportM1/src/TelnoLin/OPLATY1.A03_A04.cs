/*
 * Prints a row of the eight group sums, adds them to the suma11–suma18 totals and zeroes them,
 * with A03 run per group before A04 prints the totals row.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class OPLATY1 : ReportBase
    {

        public void A03()
        {
            DruP("p04","", "P", "", "", suma1,  suma2, suma3, suma4, suma6, suma5, suma7, suma8);
            // Totals must be updated before the reset below, or this group's values are lost.
            suma11 = suma11 + suma1;
            suma12 = suma12 + suma2;
            suma13 = suma13 + suma3;
            suma14 = suma14 + suma4;
            suma15  = suma15  + suma5;
            suma16 = suma16 + suma6;
            suma17 = suma17 + suma7;
            suma18 = suma18 + suma8;
            suma1 = 0;
            suma2 = 0;
            suma3 = 0;
            suma4 = 0;
            suma5 = 0;
            suma6 = 0;
            suma7 = 0;
            suma8 = 0;
            lp2 = lp2 + 1;
        }

        public void A04()
        {
            // The totals row prints only when lp2 exceeds 1; each A03 call adds one.
            if(lp2 > 1)
            {
                DruP("p04", "Razem", "", "", "", suma11, suma12, suma13, suma14,suma16,suma15,suma17, suma18);
            }

        }
    }
}
