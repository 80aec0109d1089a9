/*
 * Starts a new page, prints a header row, then prints each W entry alternately with p05 marked B
 * and p08 marked P, and ends by printing R with p05.
 */
using QualaTro.Algor;
using System.Runtime;

namespace QualaTro.Report.S1.StWydruki2
{
  public partial class ROZNICEST : ReportBase
  {
    public void A03()
    {
      x = 1;
      NowaStrona();
      DruP("p05", "", "", "", "", "", "Amort. roku B/P", "Różnica roku", "Amort m-c B/P", "Różnica m-c", "", "");
      // Because a starts true and flips each pass, three entries print as p05, p08, p05.
      a = true;
      r = DTVCount("W");
      for (var am = 1; am <= r; am++)
      {
        keyV = DTVReadKeyV("W", am);
        tab = DTVTabl("W", keyV);
        if (a)
        {
          DruP("p05", "", "", tab[2], "",
           tab[3], tab[4], tab[5], tab[6], tab[7], "", "B");
          a = false;
        }
        else
        { a = true;
          DruP("p08", "", "", tab[2], "",
           tab[3], tab[4], tab[5], tab[6], tab[7], "", "P");
        }
      }
      LineMove(1, "p05");
      tm = Tabl(-1, -1, -1, -1, 1, 2, 3, 4, 5, -1, -1);
      DTVDru("R", "p05", "tm");
    }
  }
}
