/*
 * Prints the opening of a warehouse receipt report. It sets the report flags and title, then
 * prints the page header through one of two header algorithms. Next it prints labeled document
 * details taken from TNag, each only when its field is not empty, and ends with the item table's
 * column header.
 */
namespace QualaTro.Report.N1.NaButtony
{
    public partial class NR01A : QualaTro.Algor.ReportBase
    {


        //------------------------------------------------------------------------------------------------------
        //
        //       Przyjęcie na magazyn
        //
        //------------------------------------------------------------------------------------------------------
        public void A91()
        {
            raport_strona = true; raport_move = true;
            // The title joins TNag[5], a space, TNag[4], a slash and TNag[0] passed through
            // ToString.
            raport_nazwa = TNag[5] + " " + TNag[4] + "/" + ToString(TNag[0]);
            raport_selekcja = true;

            raport_nazwa_rm1 = orgkop;
            raport_nazwa_rm2 = "";
            // Only the pol_str branch sets raport_dy to 147 before running NAGLOWEK2; NAGLOWEK0
            // runs with raport_dy left as it was.
            if (pol_str)
            {
                raport_dy = 147;
                RunAlgor("NAGLOWEK2", 0);
            }
            else RunAlgor("NAGLOWEK0", 0);


            LineMove(2, "v01");
            DruP("v02", "Rejestr:", TNag[11] + " - " + TNag[12]);
            DruP("v02", "Data dokumentu:", TNag[1]);
            if (!IsEmpty(TNag[2]))
                DruP("v02", "Godzina:", TNag[2]);
            if (!IsEmpty(TNag[3]))
                DruP("v02", "Opis:", TNag[3]);

            if (!IsEmpty(TNag[16]))
            {
                // TNag[30] values "1", "2" and "3" each pick a label for the party in
                // TNag[16]/TNag[17]; any other value prints the party with an empty label.
                if (TNag[30] == "1")
                    opis = "Dostawca:";
                else
                    if (TNag[30] == "2")
                        opis = "Wypożyczający:";
                    else
                        if (TNag[30] == "3")
                            opis = "Zwracający:";
                        else
                            opis = "";
                DruP("v02", opis, TNag[16] + " " + TNag[17]);
            }

            // Only TNag[19] is checked here, so the second unlabeled line prints even when
            // TNag[20] and TNag[21] are empty.
            if (!IsEmpty(TNag[19]))
            {
                DruP("v02", "", TNag[19]);
                DruP("v02", "", TNag[20] + " " + TNag[21]);
            }

            if (!IsEmpty(TNag[13]))
            {
                DruP("v02", "Miejsce użytkowania:", TNag[13] + " " + TNag[14]);
            }
            if (!IsEmpty(TNag[23]))
            {
                DruP("v02", "Nr fak. zakupowej:", TNag[23]);
            }

            LineMove(1, 5);
            DruP("n02", "Lp.", "Indeks", "Nazwa", "J.m.", "Ilość", "Cena");
            DruP("n01", "   ", "      ", "     ", "    ", "     ", "    ");
        }

    }
}
