/*
 * Draws the page header of a report listing parking subscriptions for disabled persons. It prints
 * company lines from TFirma, a fixed two-line title, the reporting period, an attachment number
 * and page numbering, then a two-row column header. The period runs from the arok/amc fields to
 * the brok/bmc fields. The attachment number depends on whether the period starts before January
 * 2010.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591 // Suppress documentation warnings
namespace QualaTro.Report.M1.MgStrefa
{
  public partial class MGSTREFAON : ReportBase
  {
    public void A91()
    {
      #region A91
      this.Draw("STR", this.TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, 10, 0);
      this.Draw("STR", this.TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, 14, 0);
      this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 18, 0);
      this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 22, 0);
      this.Draw("STR", "Zestawienie abonamentów postojowych osób niepełnosprawnych wystawionych na podstawie", "Verdana", 11, 1, 0, 0, 0, 8, 30, 0);
      this.Draw("STR", "pkt. 3.5 Uchwały Nr XXXII/268/03 Rady Miasta Krakowa z dnia 26 listopada 2003 r. ", "Verdana", 11, 1, 0, 0, 0, 20, 35, 0);
      // A single month is drawn as one label at x 90. Any other period is drawn as a "start - end"
      // range at x 70.
      if (this.arok == this.brok)
      {
        if (this.amc == this.bmc)
        {
          this.Draw("STR", this.MiesiacRok(this.amc, this.arok), "Verdana", 11, 1, 0, 0, 0, 90, 40, 0);
        }
        else
        {
          this.Draw("STR", this.MiesiacRok(this.amc, this.arok) + " - " + this.MiesiacRok(this.bmc, this.brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
        }
      }
      else
      {
        this.Draw("STR", this.MiesiacRok(this.amc, this.arok) + " - " + this.MiesiacRok(this.bmc, this.brok), "Verdana", 11, 1, 0, 0, 0, 70, 40, 0);
      }
      if (this.arok == this.brok)
      {
        if (this.amc == this.bmc)
        {
          // Builds a yyyymm key, e.g. arok 2009 and amc 3 give "200903", which is below 201001 and
          // so selects number 10.
          this.rok_mc = this.ToString(this.arok) + this.ToString(this.PadLeft(this.amc, 2, "0"));
          if (this.ToInt(this.rok_mc) < 201001)
          {
            this.nr_m = "10";
          }
          else
          {
            this.nr_m = 7;
          }
          this.Draw("STR", "Załącznik nr " + this.nr_m, "Verdana", 12, 0, 0, 0, 0, 180, 5, 0);
        }
        else
        {
          this.rok_mc = this.ToString(this.arok) + this.ToString(this.PadLeft(this.amc, 2, "0"));
          if (this.ToInt(this.rok_mc) < 201001)
          {
            this.nr_n = "23";
          }
          else
          {
            this.nr_n = 17;
          }
          this.Draw("STR", "Załącznik nr " + this.nr_n, "Verdana", 12, 0, 0, 0, 0, 170, 5, 0);
        }
      }
      else
      {
        // Periods spanning different years always get number 23, drawn at y 0.
        this.Draw("STR", "Załącznik nr 23", "Verdana", 12, 0, 0, 0, 0, 170, 0, 0);
      }
      this.Draw("STR", this.TFirma[6], "Verdana", 10, 0, 0, 0, 0, 170, 10, 0);
      this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210, 15, 0);
      this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 185, 20, 0);
      this.LineMove(1, 45);
      // Clearing the flag stops later calls from printing the selection again.
      if (this.selekcja) { this.DruSel(); this.selekcja = false; }
      this.DruP("p21", "Rodzaj    ", "Ilość", "Cena       ", "Wartość  ", "Wartość    ");
      this.DruP("p22", "abonamentu", "sztuk", "jednostkowa", "sprzedaży", "sprz.z rab.");
      #endregion
    }
  }
}
