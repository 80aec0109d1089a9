/*
 * Fills the receiving-person field from a scanned employee barcode, only while that field is still
 * empty. Codes starting with "$" are looked up by their RCP number, and the employee's name and
 * number are saved. Other codes, or a number with no match, only show a message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02_os_odbierajaca : AlgorBase
    {

        public void A04()
        {
            TGr = ReadField("os_odbierajaca");
            kod = BarCode;

            if (IsEmpty(TGr[0]))
            {
                if (Substring(kod, 0, 1) == "$")
                {
                    Pola = SplitToTabl(kod, "$");
                    // When several contracts share the RCP number, ordering by start date with
                    // limit 1 keeps only the earliest one.
                    SqlSetCommand(@" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1");
                    SqlAddParameter("_nr_rcp",Pola[1]);
                    SqlOpenQuery();
                    Pracownik = ReadSelect();
                    if (IsSelect)
                    {
                        // Column 0 is the joined name and number text; the person id in column 1
                        // is not saved.
                        SaveField("os_odbierajaca", Pracownik[0]);
                    }
                    else
                        ShowM("Brak w bazie pracownika o podanym kodzie");
                }
                else
                {
                    ShowM("To nie jest kod pracownika !");
                }

            }
        }
    }
}
