/*
 * Prints a row built from t8, resets lp_8, and merges t8 into t7, with lp_7 counting the merges.
 */
using QualaTro.Algor;
using System.Data.SqlClient;
using QualaTro;
namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01SPECDRUBP : ReportBase
    {
      public void A01()
        {
        this.DruY("p01", t8[23], t8[24], t8[4], t8[2], t8[6], t8[4] - t8[6]);
        lp_8 = 0;
        // While lp_7 is zero, t7 holds nothing yet, so it starts from t8 instead of being combined
        // with it.
        if(lp_7 == 0) {
          t7 = TablCopy(t8);
              } else {
          t7 = TablSum(t7, t8);
              } // if
        lp_7 = lp_7 + 1;
      }
    }
}
