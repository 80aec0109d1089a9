/*
 * Prints the top of a repair-order work card. It sets the report flags and builds a title from TGr
 * values, then runs the NAGLOWEK0 algorithm. After that it writes vehicle rows whose last column
 * carries customer data, and ends with the order-scope heading.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using QualaTro.Algor;
using System.Drawing.Imaging;

using QualaTro.Report.N1.NaZlecenieNaprawy;

namespace QualaTro.Report.N1.NaZlecenieNaprawy
{
    public partial class NN01DRU3 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "ZLECENIE NAPRAWY - KARTA PRACY";
            raport_selekcja = false;
            // The title is "NR ", TGr[26], "/", then TGr[27] followed directly by TGr[0], " z dnia
            // " and TGr[1].
            raport_nazwa_rm1 = "NR " + TGr[26] + "/" + TGr[27] + ToString(TGr[0]) + " z dnia " + ToString(TGr[1]);
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");

            // When ii is 1, the customer fields are cleared before the rows below read them, so
            // their last column prints blank.
            if (ii == 1)
            {
                DruP("s01", "", " ", "", "", "", "", "");
                TGr[5] = "";
                TGr[6] = "";
                TGr[7] = "";
                TGr[9] = "";
                TGr[10] = "";
                TGr[11] = "";
            }
            else
            {
                DruP("s01", "", " ", "", "", "", "", "Dane klienta:");
            }

            DruP("s01", "", "Marka pojazdu:", TGr[13], "Mechanik prowadzący:", TGr[15], "", TGr[5]);
            DruY("s01", "", "Nr rejestr./ewid.:", TGr[14], "Kierowca/operator:", TGr[16], "", TGr[6]);
            DruP("s01", "", "Pojemność:", TGr[19], "Rok produkcji:", TGr[21], "", TGr[7]);
            DruP("s01", "", "Ładowność:", TGr[20], "Stan paliwa [l]", TGr[23], "", TGr[9]);
            // The last column joins TGr[11] and TGr[10] with a space.
            DruP("s01", "", "Stan licznika [km]:", TGr[22], "Nr VIN:", TGr[18], "", TGr[11] + " " + TGr[10]);
            DruP("s01", "", "Moc", TGr[28], "", "", "", "");
            LineMove(1, 3);
            DruP("p01", "Zakres zlecenia:", "");
        }
    }
}
