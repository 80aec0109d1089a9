/*
 * Replaces a "$"-prefixed code in the osoba_odb field with the matching employee's surname, first
 * name and nr_prac, found through nr_rcp on ka_umowy.
 */
using System;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_osoba_odb : QualaTro.Algor.AlgorBase
    {
        public void A33()
        {
            kod = GetValueC("osoba_odb");
            // Any value not starting with "$" is left as entered.
            if (Substring(kod, 0, 1) == "$")
            {
                Pola = SplitToTabl(kod, "$");
                // When several contracts match, the one with the earliest d_start wins.
                SqlSetCommand(" SELECT nazwisko||' '||imie||' '||nr_prac, p.id FROM ka_umowy u JOIN ka_perso p ON p.id = u.id_ka_perso WHERE nr_rcp = :_nr_rcp order by d_start limit 1");
                SqlAddParameter("_nr_rcp", Pola[1]);
                SqlOpenQuery();
                Pracownik = (Object[])ReadSelect();
                if (IsSelect)
                {
                    SaveField("osoba_odb", Pracownik[0]);
                    SetValue("MR01", "osoba_odb", Pracownik[0]);
                }
                else
                    ShowM("Brak w bazie pracownika o podanym kodzie");
            }
        }
    }
}
