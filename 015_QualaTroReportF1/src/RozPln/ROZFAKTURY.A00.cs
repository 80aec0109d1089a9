/*
 * Sets up report state before output: it fills defaults for zl_ak and syntet, derives c_za and
 * i_za, picks the p02/p03 column names, zeroes the counters and tables, then calls RunAlgor,
 * Header and SqlSorti in that order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
  public partial class ROZFAKTURY : ReportBase
  {
    public void A00()
    {
      selekcja = true;

      if (IsEmpty(zl_ak)) zl_ak = "A"; ;
      // Any zl_ak other than "Z", including the "A" default, gives "Akwiz." and 4.
      c_za = (zl_ak == "Z") ? "Zlec." : "Akwiz.";
      i_za = (zl_ak == "Z") ? 12 : 4;
      for (int i = 0; i <= 11; i++) { }
      colp = true;
      p_1 = "p01"; if (IsEmpty(syntet)) syntet = false;
      p02 = "p02"; p03 = "p03";
      // Only when syntet is true and sortg is "2" do the names switch to p32 and p33.
      if (syntet && sortg == "2")
      {
        p02 = "p32";
        p03 = "p33";
      }

      if (syntet && sortg == "2") p02 = "p32";
      if (syntet && sortg == "2") p03 = "p33";
      RunAlgor(raportShort, 90);
      fl_nag = false;
      lp_2 = 0; lp_3 = 0; lp_4 = 0; lp_5 = 0;
      t2 = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t3n = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t4n = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t5n = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t3z = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t4z = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t5z = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      t0 = Tabl("", 0, 0, "", "", "", "", "", 0, 0, "", "", "", "", "");
      nz = "";
      Header(raportShort, 91);
      TOrder = Tabl(13);
      // When syntet is true, SqlSorti also gets the argument 11 after TKumul.
      if (syntet == true)
        SqlSorti("t", TOrder, TKumul, 11);
      else
        SqlSorti("t", TOrder, TKumul);
    }
  }
}
