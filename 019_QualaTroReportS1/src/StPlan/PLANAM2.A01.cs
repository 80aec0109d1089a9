using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.S1.StPlan
{
  public partial class PLANAM2 : ReportBase
  {
    /// <summary>
    /// Emits one report line, then records the same values in four data-table groups: per group,
    /// group total labelled "Razem " plus t1[5], overall per group, and overall total.
    /// </summary>
    public void A01()
    {
      lp = lp + 1;
      // The layout flag is the negation of analit, so analytic mode prints the other layout.
      FormatDruk("p03",!analit);
      // Detail row is printed only when analiza is set; the totals below are recorded either way.
      if( analiza )
      {
        DruP("p03",
          t1[1],t1[2],t1[6],t1[7],t1[17],t1[3],t1[4]
        );
      }
      #region ev.stri(pole=GRUPA)
      // ** START source for DTVAdd **
      DTVAdd("GRUPA",ToString(t1[1]),t1[17],t1[3],t1[4]);
      // ** END   source for DTVAdd **
      #endregion

      #region ev.stri(pole=GRUPARAZEM)
      // ** START source for DTVAdd **
      DTVAdd("GRUPARAZEM","Razem "+t1[5],t1[17],t1[3],t1[4]);
      // ** END   source for DTVAdd **
      #endregion

      #region ev.stri(pole=GRUPAALL)
      // ** START source for DTVAdd **
      DTVAdd("GRUPAALL",ToString(t1[1]),t1[17],t1[3],t1[4]);
      // ** END   source for DTVAdd **
      #endregion

      #region ev.stri(pole=GRUPAALLRAZEM)
      // ** START source for DTVAdd **
      DTVAdd("GRUPAALLRAZEM","Razem",t1[17],t1[3],t1[4]);
      // ** END   source for DTVAdd **
      #endregion

    } // A01

  }
}
