/*
 * Prints the "Razem magazyn:" row of six t_mag totals, adds each into t_fir, then zeroes t_mag for
 * the next group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
    {
    public partial class MGOBROTYIND: ReportBase
        {

        public void A03()
            {
            DruP("p04","","Razem magazyn:",magaz,"","",t_mag[0],t_mag[1],t_mag[2],t_mag[3],t_mag[4],t_mag[5]);
            // This must run before t_mag is reset below, or the totals are lost.
            t_fir[0] += t_mag[0];
            t_fir[1] += t_mag[1]; 
            t_fir[2] += t_mag[2];
            t_fir[3] += t_mag[3];
            t_fir[4] += t_mag[4];
            t_fir[5] += t_mag[5];

            t_mag = Tabl(0m,0m,0m,0m,0m,0m);
            druk = 1;
            }
        }
    }
