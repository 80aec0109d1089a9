/*
 * Sets up a report: A91 fills the report flags and title, runs the NAGLOWEK0 algorithm, then
 * passes a status-code legend and two caption rows to DruP.
 */
using System.Collections.Generic;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
    public partial class RCPBZA : ReportBase
    {
        /// <summary>
        /// Starts empty and is passed last on the p21 row; being dynamic, calls on it resolve at
        /// run time.
        /// </summary>
        private dynamic kol_op = new List<string[]>();
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Analiza RCP - Stan zatrudnienia";
            raport_selekcja = true; // prosi o parametry selekcji

            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            // The legend is printed only when selekcja is set.
            if (selekcja)
            {
                DruP("w01","Status :","2  Wejście normalne ","3  Wyjście normalne");
                DruP("w01","","5  Wyjście delegacja","4  Powrót z delegacji");
                DruP("w01","","7  Wyjście prywatne ","6  Powrót prywatny");
                DruP("w01");
            }
            DruP("p21", "Lp", "Kat", "Dział", "Nazwisko i imię", "Nr", "Data od", "Data do", "Sta-", "", "Spóź.", "Del", "  Harmonogram","","",kol_op);
            // Continues p21 column by column, completing split captions such as "Sta-" with "tus".
            DruP("p22", "", "", "", "", "prac.", "", "", "tus", "", "min.", "Wyj"," Kod","Z","Godz","Kod nb","");
        }
    }
}
