/*
 * Prints the report's closing block: balance-sheet and off-balance totals, the booking or entry
 * date with the person, and a signature area. Both the date label and the signature layout depend
 * on whether idfirm equals "WPK".
 */
using QualaTro.Algor;
using System;
using static System.Console;
using static System.DateTime;
using static System.Linq.Enumerable;

namespace QualaTro.Report.F1.KsDokKsiegowe {
  public partial class BKR01DRU : ReportBase {        
    public void A02() {
      fl = true;
      DruP("p04", "", "", "", "", "", "", "", "", "", "", "SUMA bil:", tobr[0], tobr[1]);
      // The flag passed here is true only when either off-balance total is nonzero.
      FormatDruk("p04", (tobrp[0] != 0 || tobrp[1] != 0));
      DruP("p04", "", "", "", "", "", "", "", "", "", "", "SUMA pozabil:", tobrp[0], tobrp[1]);
      FormatDruk("p04", true);
      data1 = idfirm == "WPK" ? "Data wprowadzenia:" : "Data księgowania:";
      // The "Lp DZ=" prefix is printed only when lp_dz is not empty.
      if (IsEmpty(lp_dz)) DruP("p07", "", "", "", "", "", "", "", "", "", "", "", data1, "Osoba");
      else DruP("p07", "Lp DZ=", "", lp_dz, "", "", "", "", "", "", "", "", data1, "Osoba");
      DruP("p07", "", "", "", "", "", "", "", "", "", "", "", d_ks, osoba);
      LineMove(2, "p06");
      // For WPK, _osoba is printed above the signature line; other firms get a "data i podpis"
      // caption instead.
      if (idfirm == "WPK") {
        DruP("p06", "", "", "", "", "", "", "", "", "", "", _osoba, "", "");        
        DruP("p06", "", "", "", "", "", "", "", "", "", "", "...........................", "", "");
        DruP("p06", "", "", "", "", "", "", "", "", "", "", "          podpis       ", "", "");
      } else {
        DruP("p06", "", "", "", "", "", "", "", "", "", "", "...........................", "", "");
        DruP("p06", "", "", "", "", "", "", "", "", "", "", "       data i podpis       ", "", "");
      }
      p3 = 0;
    }   
  } 
}
