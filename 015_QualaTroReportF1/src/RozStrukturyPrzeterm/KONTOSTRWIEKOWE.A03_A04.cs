/*
 * A03 and A04 each store an index list in tp, then pass its name to DTVDru.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyPrzeterm {
  public partial class KONTOSTRWIEKOWE : ReportBase {
    public void A03() {
      b = true;
      tp = Tabl(1, 2, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10);
      DTVDru("SUM", "p13", "tp");
      DTVRemove("SUM");
    }
    public void A04() { 
      // Unlike A03's list, the first entry here is -1 and every other positive entry is one lower.
      tp = Tabl(-1, 1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9);
      DTVDru("OGOLEM", "p09", "tp");
    }
  }
}
