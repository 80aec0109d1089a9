/*
 * Sets up the header of a currency turnover and balance report: it sets the title and report
 * flags, runs one of two header algorithms, prints line p25, then prints two column-heading rows.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class ZOISWAL : ReportBase
    {
        public void A91()
        {
            // Konfigurowalne
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Walutowe zestawienie obrotów i sald ";
            // The title gains "+Bufor" only when idfirm is "WPK" and wersjad is set.
            if ((idfirm == "WPK") && (wersjad))
            {
                raport_nazwa = "Walutowe zestawienie obrotów i sald  +Bufor";
            }
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            // selekcja wydruku      <none> j.lub n      
            raport_selekcja = true;

            if (ToBool(wersja2))
            {
                RunAlgor("NAGLOWEK0");
            }
            else
            {
                RunAlgor("NAGLOWEK1");
            }

            // When konto_old is non-empty, p25 prints that account with "z przeniesienia";
            // otherwise p25 prints pocz_rap.
            if (konto_old != "")
            {
                tk[0] = konto_old;
                tk[1] = "z przeniesienia";
                DruT("p25", tk);
            }
            else
            {
                DruP("p25", pocz_rap);
            }

            DruP("p21", "Konto", "Nazwa konta", "Sym.", "Bilans", "otwarcia", "Obroty", "m-ca", "Obroty", nar_roczne, "Saldo", "");

            // In this second heading row, blank strings fill the first two columns so the currency
            // symbol and the Wn/Ma pairs line up under the first row's headings.
            DruP("p22", "     ", "           ", "wal.", "Wn", "Ma", "Wn", "Ma", "Wn", "Ma", "Wn", "Ma", "Wn", "Ma");

        }


    }
}
