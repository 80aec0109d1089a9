/*
 * Builds the BTI03RAP report: runs algorithm steps 90 and 91, sets the header and footer, sorts
 * table "t", then prints a no-differences line and a signature block.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
  public partial class BTI03RAP : ReportBase
  {
    public void A92()
    {
      x = 2;
    }
    public void A00()
    {
      p1 = 1;
      raport = "BTI03RAP";
      RunAlgor(raport, 90);
      // selekcja is on only for step 91 and is reset before the header is set.
      selekcja = true;
      RunAlgor(raport, 91);
      selekcja = false;
      this.Header(raport, 91);
      Footer(raport, 92);
      TOrder = Tabl(new object[] { 0 });
      TKumul = Tabl(new object[] { 0 });
      SqlSorti("t", TOrder, TKumul);
      // The no-differences line prints only while p1 keeps the value 1 set at the start.
      if (p1 == 1)
      {
        LineMove(4, 1);
        DruP(new string[] { "p04", "", "Brak różnic inwentaryzacyjnych", "", "", "", "", "", "" });
        LineMove(4, 1);
      }
      // Each signature row passes nine columns, with labels and dotted lines in the third and
      // sixth columns so they line up.
      LineMin(3, "p04");
      DruP(new string[] { "p04", "", "Podpis osoby rozliczającej", "", "", "Podpis osoby materialnie odpowiedzialnej", "", "", "" });
      DruP(new string[] { "p04", "", "", "", "", "", "", "", "" });
      DruP(new string[] { "p04", "", "............................", "", "", "................................", "", "", "" });

    }

  }
}
