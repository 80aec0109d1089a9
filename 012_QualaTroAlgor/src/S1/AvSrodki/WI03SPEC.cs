/*
 * Blocks adding records for the master row's inventory group when the group's year is archival or
 * the group is closed, showing a message and setting result to false in each case.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.S1.AvSrodki
{
    public class WI03SPEC: AlgorBase
    {
        public void A11()
        {
            ID = ReadFieldMaster("id_wp_grupy_inw");
            SqlSetCommand("select rok FROM wp_grupy_inw where id=:id", 0);
            SqlAddParameter("id", ID[0]);

            SqlOpenQuery(0, null);
            T = ReadSelect(0);
            // The group year is bound as :r and compared in SQL, so T[0] holds a boolean. For
            // example, rok 2020 against rok_kal 2022 gives true.
            SqlSetCommand("select :r < rok_kal FROM iksys.moduly WHERE modul='W1'", 0);
            
            SqlAddParameter("r", T[0]);
            
            SqlOpenQuery(0, null);
            T = ReadSelect(0);

            if (T[0])
            {
                ShowM("Rok archiwalny - nie można dodawać rekordów", "Komunikat",
                    0, 2);
                result = false;
            }

            // dodany sprawdzenie czy grupa jest aktywna

            T3 = ReadFieldMaster("id_wp_grupy_inw");
            // A null zakonczona counts as false, so the group is treated as open.
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id", 0);
            SqlAddParameter("id", T3[0]);

            SqlOpenQuery(0, null);
            T = ReadSelect(0);
            // This check still runs after a failed year check, so both messages can appear.
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat",
                    0, 2);

                result = false;
            }
            
        }
    }
}
