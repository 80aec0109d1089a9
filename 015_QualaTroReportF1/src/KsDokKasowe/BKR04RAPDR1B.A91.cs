/*
 * Builds the header of a cash document report. It sets the report flags, runs the NAGLOWEK0
 * algorithm, and prints counterparty lines chosen by the first KoPe code. It then prints the
 * register number and a deposit or withdrawal heading with matching column titles.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04RAPDR1B : ReportBase {
        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");

            // zp is true for P or Z. K has its own layout, and any other code prints no
            // counterparty lines.
            zp = KoPe[0] == "P" || KoPe[0] == "Z";

            if (KoPe[0] == "K") {
                DruP("m02", "", Kontr[0]);
                DruP("m02", "", Kontr[1]);
                DruP("m02", "", Kontr[3] + " " + Kontr[4]);
                DruP("m02", "", Kontr[5]);
                DruP("m02", "", "Nr: " + Kontr[6]);
            } else if (zp) {
                DruP("m02", "", Kontr[0] + " " + Kontr[1]);
                // For WPK the Kontr[2] and Kontr[4] lines are skipped.
                if (idfirm != "WPK") {
                    DruP("m02", "", Kontr[2]); 
                    DruP("m02", "", Kontr[4]); 
                }
                
                DruP("m02", "", "Nr: " + Kontr[5]); 
            } 

            DruP("m03", "", Rap[0] + " R-K nr: " + Rap[1] + "/" + Rap[2]);

            LineMove(1, 3);

            // A Rap[3] starting with KP gives a deposit heading with cash on the Wn side. Any
            // other prefix gives a withdrawal with cash on Ma.
            if (Substring(Rap[3], 0, 2) == "KP") {
                DruP("m04", "", "Dowód wpłaty " + Rap[3] + " nr: " + Rap[4] + " z dnia " + Format(Rap[5], "dd.MM.yyyy") + " r.");
                DruP("m04", "", "");
                DruP("p01", "Poz", "Nr dowodu", "Opis", "Wn kasa zł", "Ma konto");
            } else {
                DruP("m04", "", "Dowód wypłaty " + Rap[3] + " nr: " + Rap[4] + " z dnia " + Format(Rap[5], "dd.MM.yyyy") + " r.");
                DruP("m04");
                DruP("p01", "Poz", "Nr dowodu", "Opis", "Ma kasa zł", "Wn konto");
            }

            LineMove(-1, "p01");
            DruP("p02");

        }

    }
}
