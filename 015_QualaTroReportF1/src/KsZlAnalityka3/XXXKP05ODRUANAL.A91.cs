/*
 * Builds a report page header: sets flags and two period labels, runs NAGLOWEK0, emits a p05 line
 * with the Wn/Ma totals and the p21/p22 column headers, then an e02 line for the current account
 * if one is set.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3 {
    public partial class XXXKP05ODRUANAL : QualaTro.Algor.ReportBase {

        public void A91() {
            this.raport_strona = true;
            this.raport_move = true;
            this.raport_nazwa = "Analityka kont";
            this.raport_selekcja = true;
            this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKala, this.rokKala);
            this.raport_nazwa_rm2 = this.MiesiacRok(this.mcKalb, this.rokKalb);

            this.RunAlgor("NAGLOWEK0", 0);
            DruP("p05", this.beg_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", this.wn_k, this.ma_k);
            // Overwritten after its first use, so any later call prints this text on the p05 line.
            this.beg_rap = "z przeniesienia";

            DruP("p21", "Konto", "", "", "", "", "", "Nazwa konta", "", "", "", "", "", "", "", "O", "Kwota", "zł");
            DruP("p22", "", "Data    Tp", "_  Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "", "Wn", "Ma");

            if (this.konto_str != "") {
                // dru only picks DruP or DruY; both get identical arguments.
                if (this.dru) {
                    DruP("e02", this.konto_str, "", "", "...", "", this.nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
                } else {
                    DruY("e02", this.konto_str, "", "", "...", "", this.nazwa_str, "", "", "", "", "", "", "", "", "...", "", "");
                }
            }
        }
    }
}
