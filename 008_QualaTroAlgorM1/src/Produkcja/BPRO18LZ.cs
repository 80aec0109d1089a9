/*
 * Marks the list in the current production desktop row as finished (status 3) after the user
 * confirms. The grid selection is checked first, then the row's fields are read, a parameterized
 * UPDATE is run, and the refresh depends on the PRO18 toolbar list-number filter.
 */
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    /// CZYNNOŚCI UŻYTKOWNIKA
    /// Zakończ listę z pulpitu produkcji.
    public class BPRO18LZ : AlgorBase
    {
        /// Funkcja jest spawana na desktop produkcji w module PRO18L.
        /// zmienia stan listy na ZAKOŃCZONA.

        public void A00()
        {
            //łapanie zaznaczonego rekordu
            st = GridSelRow("PRO18L");
            // A non-empty selection result stops the action, so only the single current row is
            // handled.
            if (!IsEmpty(st))
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0, 2);
                return;
            }

            T = ReadField("id", "numer_listy", "status");
            // Skips rows without an id and lists already at status 3.
            if (!IsEmpty(T[0]) &&
                  T[2] != 3)
            {
                k = ShowM("Czy chcesz zakończyć listę " +
                     ToString(T[1]) + " ?", "Produkcja",
                        4, 1);
                if (k == 6)
                {
                    // The finishing person is looked up in iksys.users by the current database
                    // user name.
                    SqlSetCommand(" UPDATE produkcja.urzadzenia_listy SET status = 3, time_finish=now(), osoba_finish = (select osoba from iksys.users where user_name = (select current_user)) WHERE id = :_id ", 0);
                    SqlAddParameter("_id", T[0]);
                    SqlOpenDml();
                    s1 = " UPDATE produkcja.urzadzenia_listy SET status = 3 WHERE id = :id ";
                    sT = Tabl(s1);
                    find_lista = GetToolStripValue("PRO18", "PRO18_nrlisty");
                    // With no list-number filter both grids are reloaded; otherwise only PRO18L is
                    // refreshed with the finished id.
                    if (IsEmpty(find_lista))
                    {
                        GridRefresh("PRO18L");
                        GridRefresh("PRO18");
                    }
                    else
                    {
                        GridRefresh("PRO18L", T[0]);
                    }
                }
            }
        }
    }
}
