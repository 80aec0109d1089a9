
/*
 * Sums t1[4] to t1[7] into suma, subtracts t1[8] to get nz, passes them to DruP unless onlysum is
 * set, and adds them to totals suma1 to suma8.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class OPLATY1 : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            suma = t1[4] + t1[5] + t1[6] + t1[7];
            // For example, t1[4] to t1[7] of 1, 2, 3, 4 give suma 10, and a t1[8] of 3 gives nz 7.
            nz = suma - t1[8];


            if (onlysum == false)
                DruP("p03", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], suma, t1[8], nz, t1[11]);


            // p1 counts every call, even when onlysum skips DruP.
            p1 += 1;


            suma1 = suma1 + t1[4];
            suma2 = suma2 + t1[5];
            suma3 = suma3 + t1[6];
            suma4 = suma4 + t1[7];
            suma5 = suma5 + t1[8];
            suma6 = suma6 + suma;
            suma7 = suma7 + nz;
            suma8 = suma8 + t1[11];
            lp_1 = 0;
            lp = 0;
        }
    }
}
