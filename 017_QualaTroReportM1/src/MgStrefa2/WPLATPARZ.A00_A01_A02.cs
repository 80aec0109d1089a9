/*
 * Lists per-parking-meter receipt and bank deposit amounts: A00 sets columns and zeroes t, t2 and
 * lp, each A01 call prints a numbered row and adds it into t2, then A02 prints t2's totals.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
  public partial class WPLATPARZ:ReportBase
  {
    public void A00()
    {
      ColumnHide("p00","Lp",true);
      ColumnHide("p01","Parkomat",true);
      ColumnHide("p02","Lokalizacja",true);
      ColumnHide("p03","Kwota z paragonu z parkometru",true);
      ColumnHide("p04","Kwota z wpłaty do banku",true);
      ColumnHide("p05","Różnica",true);

      selekcja = true;
      raport = "WPLATPARZ";
      RunAlgor(raport,90);
      Header(raport,91);

      t = SqlZerujT(t);
      t2 = SqlZerujT(t2);

    // Reset here so A01 numbers rows from 1.
    lp = 0;
    TOrder = Tabl(4);
    TKumul = Tabl(0);

    SqlSorti("t",TOrder,TKumul);
    }
    public void A01()
    {
      lp++;
      DruY("p01",lp,t[0] ,t[1],t[2], t[3] ,t[4]);
      // These running totals feed the SUMA line printed by A02.
      t2 = TablSum(t2,t);
    }

    public void A02()
    {
      DruP("p02", "", "", "SUMA", t2[2], t2[3], t2[4]);
    }
  }
}
