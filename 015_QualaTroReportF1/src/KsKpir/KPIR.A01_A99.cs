/*
 * Prints two rows through DruY for loop indexes 0 and 1, then adds the final t1 into both ts and
 * tn through TablSum.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKpir {
  public partial class KPIR : ReportBase {
    public void A01() {
      for(int mcI = 0; mcI < 2; mcI++) {
        i = mcI;
        
        AutoMin(i);
        
        DruY("p01", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8], 
          t1[9], t1[10], t1[11], t1[12], t1[13], "", t1[15], t1[14], "");
      }
      
      // Runs once after the loop, so the totals take t1 as left by the second pass.
      ts = TablSum(ts, t1);
      tn = TablSum(tn, t1);
    }

    public void A99() {
      ComboRokMc(true);
    }
  }
}
