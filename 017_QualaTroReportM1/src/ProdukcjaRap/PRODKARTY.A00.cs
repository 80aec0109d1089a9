/*
 * Runs the PRODKARTY report. Parameters get defaults, the poziomo flag picks the visible columns
 * and page orientation, and the sums are reset. Then A90 and algorithm 91 run, table 0 is sorted,
 * and three minute counts are formatted for a closing "Ogółem" row.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
  public partial class PRODKARTY : QualaTro.Algor.ReportBase
  {
    public void A00()
    {
      // Empty parameters get defaults here, so poziomo has a value before the if below tests it.
      grupprac = IsEmpty(grupprac) ? false : (object)grupprac;
      rodzaj = IsEmpty(rodzaj) ? "0" : (object)rodzaj;
      synt = IsEmpty(synt) ? false : (object)synt;
      poziomo = IsEmpty(poziomo) ? false : (object)poziomo;
      if (poziomo)
      {
        ColumnHide("p02", "Nr zamówienia", false);
        ColumnHide("p03", "Firma", true);
        ColumnHide("p04", "Prowadzący", true);
        ColumnHide("p09", "Czas przez zamknięciem", true);
        ColumnHide("p10", "Czas po zamknięciu", true);
        ColumnHide("p12", "Opis czynności", false);
        ColumnHide("p13", "Wartość wydań", true);
        ColumnHide("p14", "Wartość sprzedaży", true);
        Orientacja(1);
      }
      else
      {
        ColumnHide("p02", "Nr zamówienia", false);
        ColumnHide("p03", "Firma", false);
        ColumnHide("p04", "Prowadzący", false);
        ColumnHide("p09", "Czas przez zamknięciem", true);
        ColumnHide("p10", "Czas po zamknięciu", true);
        ColumnHide("p12", "Opis czynności", true);
        ColumnHide("p13", "Wartość wydań", false);
        ColumnHide("p14", "Wartość sprzedaży", false);
      };
      // Counters are reset before A90 and algorithm 91 run.
      lp = 0;
      suma2 = 0;
      suma3 = 0;
      a_suma2 = 0;
      a_suma3 = 0;
      b_suma2 = 0;
      b_suma3 = 0;
      A90();
      // selekcja is true only while algorithm 91 runs, and is cleared before Header.
      selekcja = true;
            RunAlgor("PRODKARTY", 91);
      selekcja = false;
            Header("PRODKARTY", 91);
      TOrder = Tabl(0);
       SqlSorti("t", TOrder, TKumul);
      // If division drops the fraction, this packs minutes as hours.minutes: 135 gives 2 + 15 ×
      // 0.01 = 2.15.
      suma = Round(suma3/60+(suma3-suma3/60*60)* 0.01,2);
      b_suma = Round(b_suma3/60+(b_suma3-b_suma3/60*60)* 0.01,2);
      a_suma = Round(a_suma3/60+(a_suma3-a_suma3/60*60)* 0.01,2);
      ss1 = ToString(suma3/60);
      // Padding the remainder to two digits makes 125 minutes show as 2:05, not 2:5.
      ss2 = PadLeft(ToString(suma3-suma3/60*60),2,"0");
      ss3 = ss1+":"+ss2;
      sa1 = ToString(a_suma3/60);
      sa2 = PadLeft(ToString(a_suma3-a_suma3/60*60),2,"0");
      sa3 = sa1+":"+sa2;
      sb1 = ToString(b_suma3/60);
      sb2 = PadLeft(ToString(b_suma3-b_suma3/60*60),2,"0");
      sb3 = sb1+":"+sb2;
      // The three time strings fill the row in the order b, a, total.
      DruP("p04","","Ogółem","","","","","","","",sb3,sa3,ss3,"","","");
    }
  }
}
