/*
 * Builds the account analytics report header: sets report flags and title, runs the header
 * algorithm, then prints the page row and two column-heading rows, and, if an account is current,
 * an e02 row for it through DruP or DruY.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
  public partial class ANALKONTZL3 : ReportBase
  {
    public void A91()
    {
      this.raport_strona = (object) true;
      this.raport_move = (object) true;
      this.raport_nazwa = (object) "Analityka kont";
      // The title gets the "+Bufor" suffix only when idfirm is "WPK" and wersjad is true.
      if ((this.idfirm == "WPK" && this.wersjad))
        this.raport_nazwa = (object) "Analityka kont  +Bufor";
      this.raport_nazwa_rm1 = this.nazwa_rm1;
      this.raport_nazwa_rm2 = this.nazwa_rm2;
      this.raport_selekcja = (object) true;
      this.RunAlgor("NAGLOWEK0", 0);
      this.DruP("p05", this.beg_rap,  "", "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "", "P+M", this.wn_k, this.ma_k);
      // Changed after the p05 row is printed, so later headers show "z przeniesienia" instead of
      // the first value.
      this.beg_rap = (object) "z przeniesienia";
      this.DruP("p21", "Konto", "", "", "", "", "", "Nazwa konta", "", "", "", "", "", "", "", "O", "Kwota", "zł");
      this.DruP("p22", "", "Data    Tp", "_  Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma");
      if ((this.konto_str != "")) {
        if (this.dru) {
          this.DruP("e02", this.konto_str, "", "", "...", "", this.nazwa_str,  "",  "",  "",  "",  "",  "",  "",  "", "...", "",  "");
          // Returning here skips DruY, so only one e02 row is printed.
          return;
        }
        this.DruY("e02", this.konto_str, "", "", "...", "", this.nazwa_str,  "",  "",  "",  "",  "",  "",  "",  "", "...", "",  "");
      }
    }
  }
}
