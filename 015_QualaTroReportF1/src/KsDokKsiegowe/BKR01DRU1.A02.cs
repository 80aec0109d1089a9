/*
 * Prints the report's closing block: the balance and off-balance totals, then the posting date and
 * person, then a line for a date and signature.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public partial class BKR01DRU1 : ReportBase
  {
    
    public void A02()
    {
      this.DruP("p04","","","","","","","","","", "SUMA bil:", tobr[0], tobr[1]);
      // Formatting of the off-balance row depends on whether either of its two totals is nonzero.
      FormatDruk("p04", tobrp[0] != 0 || tobrp[1] != 0);
      this.DruP("p04","","","","","","","","","", "SUMA pozabil:", tobrp[0], tobrp[1]);
      // The "Lp DZ=" label and its value appear only when lp_dz is not empty.
      if(IsEmpty(lp_dz))
        this.DruP("p07","","","","","","","","","", "", "Data ksi\u0119gowania:", "Osoba");
      else
        this.DruP("p07","Lp DZ=","", lp_dz,"","","","","","","", "Data ksi\u0119gowania:", "Osoba");
      this.DruP("p07","","","","","","","","","", "", d_ks, osoba);
      this.LineMove(2, "p06");// 2 linijki po ostatniej wydrukowanej
      this.DruP("p06","","","","","","","","","","...........................", "", "");
      this.DruP("p06","","","","","","","","","","       data i podpis       ", "", "");
    }
  }
}
