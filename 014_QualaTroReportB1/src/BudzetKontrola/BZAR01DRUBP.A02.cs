using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBP : ReportBase
    {
        //E V E N T S ============================================================
        public void A02()
        {
            DruY("p01", t7[21], t7[22], t7[4], t7[2], t7[6], t7[4] - t7[6]);
            lp_7 = 0;                                              // Local set Loop..
            // The first row, while lp_6 is zero, starts the subtotal with a copy; later rows add
            // into it.
            if (lp_6 == 0) t6 = TablCopy(t7);                          // Table copy
            else t6 = TablSum(t6, t7);                                 // Table sum
            // This comes after the copy or sum, so only the first row copies.
            lp_6 += 1;                                                 // LOCAL INCREMENT!
        }
    }
}
