/*
 * Sets up the currency account analysis report by setting its flags, its name and two month-year
 * period labels, then runs the "NAGLOWEK1" algorithm. If a previous account is held in konwal_old,
 * it prints a line for that account and then its name; otherwise it prints a start-of-report
 * marker. Two column heading lines close the setup.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe3
{
    /*+------------------------------ Analityka konta walutowego -----------------------------+
      !                                                                                        !
      +----------------------------------------------------------------------------------------+*/
    public partial class ANALWAL : ReportBase
    {
        //----------------------------------------------------------------------------------------------------
        // Analityka konta walutowego
        //----------------------------------------------------------------------------------------------------
        public void A91()
        {
            raport_strona = true; // Czy raport ma formatke
            raport_move = true;
            raport_nazwa = "Analityka kont walutowa";
            // The " +Bufor" suffix replaces the plain name only when idfirm is "WPK" and wersjad
            // is true.
            if (idfirm == "WPK" && wersjad) raport_nazwa = "Analityka kont walutowa  +Bufor";
                

            raport_selekcja = true;
            // Each label is built from its own month and year pair, with mcKala/rokKala for the
            // first and mcKalb/rokKalb for the second.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK1", 0);

            // "><><" acts as a marker for no previous account, and then only the "p02" start line
            // is printed.
            if (konwal_old != "><><")
            {
                // Column 2 of tsk gets the account and its name, while the p05 line also reads
                // tsk[1,2] and tsk[4,2] to tsk[7,2] as they stand.
                tsk[0, 2] = konwal_old;
                tsk[2, 2] = nazwa_kon;

                DruP("p05", tsk[0, 2], "", "", tsk[1, 2], "", "", "", "", "", "", "", "", "", "", "", "", "", "", tsk[4, 2], tsk[5, 2], tsk[6, 2], tsk[7, 2]);
                LineMove(-1, "p02");
                // dru picks DruP or DruY to print the same e02 account-name line.
                if (dru)
                    DruP("e02", "", "", "", "", "", tsk[2, 2], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                else
                    DruY("e02", "", "", "", "", "", tsk[2, 2], "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else DruP("p02", "Początek raportu");
            // Both heading lines must keep p21/p22 column positions aligned, with the Wn/Ma pairs
            // sitting under the $$ and zł amount headers.
            DruP("p21", "Konto", "", "", "Waluta", "", "", "Nazwa konta", "", "", "", "", "", "", "", "", "", "", "O", "Kwota", "$$", "Kwota", "zł");
            DruP("p22", "", "Data", "Rap", "Nr", "Poz", "Sd", "Nr", "Lp", "Data VAT", "Nr dowodu", "Opis", "K", "S", "Os.", "D.kursu", "T", "Kurs", "", "Wn", "Ma", "Wn", "Ma");



        }//--------------------------------------------------------------------------------------------------*/
        /*+------------------------ EOF ---------------------------------------------------------+*/
    }
}
