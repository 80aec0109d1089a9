/*
 * Emits one row from t through templates p03 and p04, adds p05 and p06 when t[14] is true, and
 * folds the row into t2.
 */
using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI04DRU01 : ReportBase
    {
        public void A01()
        {
            ilosc_r    += 1;
            DruY("p03", t[0], t[1], t[2], t[3], t[6], t[4], t[8], t[10], t[12]);
            DruP("p04", "", "", "", "", "Wartość=", t[7], t[9], t[11], t[13]);
            // t3 is updated only for rows where t[14] is true, while t2 is updated for every row.
            if (t[14])
            {
                DruP("p05", "", "", "", "", t[15], t[4], t[8], t[10], t[12]);
                DruP("p06", "", "", "", "", "Wartość detaliczna=", t[16], t[17], t[18], t[19]);
                t3 = TablSum(t3, t);
            }
            t2 = TablSum(t2, t);
        }
    }
}
