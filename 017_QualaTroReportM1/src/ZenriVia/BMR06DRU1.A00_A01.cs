/*
 * A00 prepares a report run by loading the logo, running the algorithm and header, and filling two
 * tables through a sorted query, then passes control to A18; A01 prints one seven-field row of t.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.ZenriVia
{
  public partial class BMR06DRU1 : ReportBase
  {
      public void A00()
      {
          x = 0;
          TPath = GetPath(0);
          EmfToSpoolStream(TPath + "logo_WELBELOR.png", "LogoEMF");
          RunAlgor(raportShort, 90);
          Header(raportShort, 91);
          TOrder = Tabl(0);
          TKumul = Tabl(0);
          SqlSorti("t", TOrder, TKumul);
          A18();
      }
      public void A01()
      {
          x = GetPosY();

          // Once the position passes 220, a new page is started and x restarts at 80 rather than
          // the 0 set in A00.
          if (x > 220)
          {
              NowaStrona();
              x = 80;
          }
          LineMin(9, "p03");
          DruY("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
      }
  }
}
