/*
 * Runs the short report's algorithm and header, zeroes t2, sorts "t" with one-entry order and
 * cumulation tables, then prints an OGÓŁEM row from t2[4] and t2[5] if param is set.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa

{
  public partial class MGSTREFAS2K : ReportBase
  {
    #region A00
    public void A00()
    {
      selekcja = false;

      RunAlgor(raportShort, 90);

      Header(raportShort, 91);

      lp = 0;
      param = true;
      t2 = SqlZerujT(t2);

      TOrder = Tabl(new object[] { 0 });
      TKumul = Tabl(new object[] { 0 });
      SqlSorti("t", TOrder, TKumul);
      if (param) DruP("p02", "", "OGÓŁEM","","", t2[4],t2[5]);
    }
    #endregion
  }
}
