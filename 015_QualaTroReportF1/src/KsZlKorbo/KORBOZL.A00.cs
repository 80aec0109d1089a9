/*
 * Builds the period caption, resets the working tables and counters, runs algorithm step 90, sets
 * up header 91 and footer 92, then sorts table t1 and sets the closing text.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlKorbo {
  public partial class KORBOZL : ReportBase {

#pragma warning disable
    public void A00() {
      if (IsEmpty(pozabil)) pozabil = false;
      // A single month is assumed only when both the year bounds and the month bounds match;
      // otherwise the caption shows a from-to range.
      if ((roka == rokb)&&(mca == mcb)) {
        nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
        nazwa_rm2 = "";
      } else {
        nazwa_rm1 = "";
        nazwa_rm2 = ("Zakres od: " + MiesiacRok(mcKala, rokKala)) + "    do: " + MiesiacRok(mcKalb, rokKalb);
      }
      ColumnLeft("e12", "p12");
      ColumnLeft("E12", "p12");
      kon_rap = "";
      RunAlgor(raportShort, 90); tsb = Tabl("", "", "", 0M, 0M); tsk = Tabl("", "", "", 0M, 0M); tp = Tabl("", "", "", 0M, 0M); tb = Tabl("", "", "", 0M, 0M); to = Tabl("", "", "", 0M, 0M); tn = Tabl("", "", "", 0M, 0M);
      kon_old = "><><";
      rmkal_old = "><><";
      lp_1 = 0;
      lp_b = 0;
      // selekcja is true only while the header is set up.
      selekcja = true;
      Header(raportShort, 91);
      selekcja = false;
      Footer(raportShort, 92);
      tq = Tabl(0M, 0M);
      TOrder = Tabl((int)0);
      TKumul = Tabl((int)16, (int)3, (int)0);
      // Sorting runs after the header and footer, using the order and cumulation tables built just
      // above.
      SqlSorti("t1", TOrder,  TKumul);
      kon_rap = "Koniec raportu";
    } // void A00
#pragma warning restore
  } // class KORBOZL
} // namespace QualaTro.Report.F1.KsZlKorbo
