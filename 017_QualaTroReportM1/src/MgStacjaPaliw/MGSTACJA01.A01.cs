/*
 * Emits one output row per call, or two when t[16] measures longer than f0, and adds to running
 * totals in t1.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStacjaPaliw
{
    public partial class MGSTACJA01 : ReportBase
    {
                public void A01()
        {
            f = ToInt(LengthText(t[16], "Arial", 8, 0));
            // When longer, t[23] moves to a second "p01" row whose other columns are blank.
            if (f > f0)
            {
                DruY("p11", lp, t[16], "", t[17], t[5], t[19], t[20], t[22], t[21], Round(t[19] * t[21], 2));

                DruY("p01", "", "", t[23], "", "", "", "", "", "", "");
            }
            else
            {

                DruY("p01", lp, t[16], t[23], t[17], t[5], t[19], t[20], t[22], t[21], Round(t[19] * t[21], 2));
            }
            lp = lp + 1;
            // Totals grow once per call in either branch. t1[1] adds the same rounded product that
            // was passed as the last column.
            t1[0] = t1[0] + t[19];
            t1[1] = t1[1] + Round((t[19] * t[21]), 2);

        }


    }
}
