/*
 * Builds the first page of the currency opening-balance correction report: it sets the report
 * flags and title, names both periods from their month/year pairs, runs NAGLOWEK1, writes an
 * account row or a start row, then the column headings p21 and p22.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {

        public void A91()
        {
            raport_strona = true; // tak powoduje podział na strony
            raport_move = true;
            raport_nazwa = "Korekta bilansu otwarcia walutowa";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            // PIERWSZA STRONA RAPORTU
            RunAlgor("NAGLOWEK1", 0);
            // The value "><><" marks that no account is held; otherwise the account and its name
            // fill tsk[0] and tsk[2].
            if (konwal_old != "><><")
            {
                tsk[0] = konwal_old;
                tsk[2] = nazwa_kon;
                // tsk[1] and tsk[4] to tsk[7] are not set here, so they keep whatever earlier code
                // left in tsk.
                DruP("p02", tsk[0], "", "", tsk[1], "", "", "", "", "", "", "", "", "", "", "", "", "", "", tsk[4], tsk[5], tsk[6], tsk[7]);
                LineMove(-1, "p02");
                DruY("e02", "", "", "", "", "", tsk[2], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else
                DruP(new string[] { "p02", "Początek raportu" });
            DruP(new string[] { "p21", "Konto", "", "", "Waluta", "", "", "Nazwa konta", "", "", "", "", "", "", "", "", "", "", "O", "Kwota", "$$", "Kwota", "zł"
        });
            DruP(new string[] { "p22", "", "Data", "Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "D.kursu", "T", "Kurs", "", "Wn", "Ma", "Wn", "Ma"
        });

        }
    }
}
