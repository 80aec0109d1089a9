/*
 * A20 issues the p04 and p03 line calls, a p03 row from t1, then a SUMA entry.
 */
using ReportBase = global::QualaTro.Algor.ReportBase;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU1 : ReportBase
    {
      public void A20()
      {
  this.LineMin(1, "p04");
  this.LineMinAdd(1, "p03");
  // t1 needs at least seven elements, since indexes 0 to 6 are read.
  DruP("p03", " ", t1[0],t1[1],t1[2],t1[3],t1[4],t1[5],t1[6]);
  DTVAdd("SUMA", "Razem:", t1[4], t1[6]);
      }

    }

}
