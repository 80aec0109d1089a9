/*
 * Sets up a report: A00 sets empty print flags to true, runs algorithm steps 90 and 91, zeroes two
 * eight-slot tables and passes order 13 to SqlSorti for t2. A01 copies t2 into t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
{
  #region STRCZASOWE0
  public partial class STRCZASOWE0 : ReportBase
  {
    public void A00()
    {
      if (IsEmpty(drusaldo))
      {
        drusaldo = true;
      }
      if (IsEmpty(drutermin))
      {
        drutermin = true;
      }
      RunAlgor(raportShort, 90);
      ts = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
      tr = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
      konto_old = "";
      // selekcja stays true only while step 91 runs.
      selekcja = true;
      RunAlgor(raportShort, 91);
      selekcja = false;
      Header(raportShort, 91);
      Footer(raportShort, 92);
      b = true;
      il_kontr = 0;
      TOrder = Tabl(13);
      SqlSorti("t2", TOrder, TKumul);
      if (sortg == "2")
      {
        tp = Tabl(-1, 1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9);
        DTVDru("OGOLEM", "p09", "tp");
      }
      return;
    }

    public void A01()
    {
      // With one or no entry in t2, t1 keeps its previous contents.
      if (TablCount(t2) <= 1)
      {
        return;
      }
      t1 = TablCopy(t2);
      return;
    }
  }
  #endregion
}
