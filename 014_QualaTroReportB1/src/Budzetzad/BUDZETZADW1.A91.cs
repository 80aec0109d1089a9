/*
 * Sets this report's flags and title, runs the NAGLOWEK1 algorithm, then makes two DruP calls: one
 * with fixed label strings and one with kony.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad {
    public partial class BUDZETZADW1 : ReportBase {
        public void A91() {
            // * Parametry raportu*
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Preliminarz : Wykonanie zadań";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);

            DruP("p21", "Konto", "Opis", "SD", "ND", "LP", "sd", "nd", "lp", "Data", "Numer", "Konto  Opis", "Kwota", "P");
            // Both calls pass thirteen values after the first argument; here only the first is
            // kony and the other twelve are empty strings.
            DruP("p22", kony, "", "", "", "", "", "", "", "", "", "", "", "");
        }
    }
}
