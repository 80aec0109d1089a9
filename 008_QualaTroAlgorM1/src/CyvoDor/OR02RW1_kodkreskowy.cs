/*
 * Fills an empty receiving-person field from a scanned barcode starting with "$" by looking up the
 * employee whose RCP number is the part after the split, or warns when none is found.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02RW1_kodkreskowy:AlgorBase
    {
       
        public void A04()
        {


            TGr = ReadField("id", "osoba_odb");
            kod=BarCode;
            if (IsEmpty(TGr[1]))
            {
                if (Substring(kod, 0, 1) == "$")
                {
                    Pola = SplitToTabl(kod, "$");
                    // If several contracts share the RCP number, the one with the earliest start
                    // date wins.
                    SqlSetCommand(@" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1");
                    SqlAddParameter("_nr_rcp", Pola[1]);
                    SqlOpenQuery(0);

                    Pracownik = ReadSelect(0);
                    if (IsSelect)
                    {
                        if (IsEdit())
                        {
                            // Stores column 0, the joined surname, first name and employee number,
                            // not the id.
                            SaveField("osoba_odb", Pracownik[0]);
                            
                        }
                    }
                    else
                        ShowM("Brak w bazie pracownika o podanym kodzie", "Komunikat",
                              MessageBoxButtons.OK,
                                      2);

                }
            }
        }
    }
}
