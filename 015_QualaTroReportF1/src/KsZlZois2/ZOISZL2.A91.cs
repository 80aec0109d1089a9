/*
 * Sets the report's flags and title, runs a header algorithm chosen by orientation, then prints
 * the title block and two column heading rows.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlZois2 {
    public partial class ZOISZL2: ReportBase {
        public void A91() {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie obrotów i sald ";
            // The suffix is added only when idfirm is "WPK" and wersjad is true.
            if ((idfirm == "WPK") && wersjad) {
                raport_nazwa = "Zestawienie obrotów i sald  +Bufor";
            }
            raport_nazwa_rm1 = nazwa_rm1;
            raport_nazwa_rm2 = nazwa_rm2;
            raport_selekcja = true;
            // Any orientation other than 1 falls back to NAGLOWEK0.
            if (orientacja == 1) {
                RunAlgor("NAGLOWEK1"); /* Df wersji nagłówka */
            } else {
                RunAlgor("NAGLOWEK0"); /* Df wersji nagłówka */
            }


            il_linii = 0;


            // Gets beg_rap's earlier value; only calls after the next line see the new text.
            DruP(this, "p11",beg_rap,""  ,"",tk[5],tk[6],tk[7],tk[8],tk[9],tk[10],tk[11],tk[12],tk[13],tk[14],tk[15],tk[16]); /* Header */
            beg_rap = "z przeniesienia";
            DruP("p21", "Konto", "Nazwa konta", "Rok mc", "Bilans", "" + "otwarcia", "" + "Obroty", "" + "m-ca", "Obroty", "" + "roczne", "Obroty", "" + "roczne+BO", "Saldo","" );
            DruP("p22", "     ", "           ", "      ", "Wn", "Ma", "Wn", "Ma","Wn", "Ma", "Wn", "Ma", "Wn","Ma","Wn","Ma");
        }
    }
}
