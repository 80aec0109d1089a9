/*
 * Validation and insert hooks for a form record, built on AlgorBase helpers. A06 and A11 stop
 * edits and deletes once id_mg_sprzedaz is set, and A09 checks date order in SQL. A10 adds a
 * kontr_auta row when the entered registration is not yet stored for the chosen contact. The
 * handlers share the inherited TNap, TSe and s1 fields and reject an action by setting result to
 * false, so each one reloads those fields before use.
 */
using System.Linq;

namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public class NN01 : AlgorBase
    {
        public void A00()
        {
            RunAlgor("COMBOSUB", 22);
        }

        public void A06()
        {
            TNap = ReadField2("id", "id_mg_sprzedaz");
            // A positive id_mg_sprzedaz blocks the edit, as the message states for an issued sales
            // invoice.
            if (TNap[1] > 0)
            {
                ShowM("Po wystawieniu faktury sprzedaży nie można poprawiać!", "Narzędziownia", 0, 3);
                result = false;
            }
        }

        public void A09()
        {
            TNap = ReadField2("d_od", "d_do", "data");
            s1 = "";
            TSe = Tabl(0, "");
            // The two checks run independently, so both can fail; the later PanelSetCurrentCell
            // then wins and focus lands on d_do.
            if (!IsEmpty(TNap[0]) && !IsEmpty(TNap[2]))
            {
                // Both values are cast with ::date in the database, so the query yields a single
                // boolean, read back as TSe[0].
                s1 = " select :_d_od::date < :_data::date";
                SqlSetCommand(s1);
                SqlAddParameter("_d_od", TNap[0]);
                SqlAddParameter("_data", TNap[2]);
                SqlOpenQuery();
                TSe = ReadSelect();
                if (TSe[0])
                {
                    ShowM("Data zlecenia naprawy nie może być mniejsza od daty rozpoczęcia. Popraw!",
                          "Narzędziownia", 0, 3);
                    result = false;
                    PanelSetCurrentCell("d_od");
                }
            }
            if (!IsEmpty(TNap[0]) && !IsEmpty(TNap[1]))
            {
                s1 = " select :_d_do::date < :_d_od::date";
                SqlSetCommand(s1);
                SqlAddParameter("_d_od", TNap[0]);
                SqlAddParameter("_d_do", TNap[1]);
                SqlOpenQuery();
                TSe = ReadSelect();
                if (TSe[0])
                {
                    ShowM("Data zakończenia naprawy nie może być mniejsza od daty rozpoczęcia. Popraw!",
                          "Narzędziownia", 0, 3);
                    result = false;
                    PanelSetCurrentCell("d_do");
                }
            }
        }

        public void A10()
        {
            TNap = ReadField("nr_rejestracyjny", "marka", "id_kontr_perso");
            if (!IsEmpty(TNap[0]) && !IsEmpty(TNap[2]))
            {
                // The lookup matches on both registration and contact, so the same plate under
                // another contact still counts as new.
                s1 = " SELECT id\r\n            \t\t    FROM kontr_auta\r\n            \t\t    WHERE nr_rejestracyjny=:nr_rejes AND id_kontr_perso=:id_kp ";
                SqlSetCommand(s1);
                SqlAddParameter("id_kp", TNap[2]);
                SqlAddParameter("nr_rejes", TNap[0]);
                SqlOpenQuery();
                TSe = ReadSelect();
                if (!IsSelect)
                {
                    // id_kontr is not taken from the form but looked up by subquery from the
                    // kontr_perso row with id_kp.
                    s2 = " Insert into kontr_auta (nr_rejestracyjny,marka,id_kontr,id_kontr_perso)\r\n            \t\t\t\t\t\t\tvalues (:nr_rejes,:marka,(select id_kontr from kontr_perso where id=:id_kp),:id_kp) ";
                    SqlSetCommand(s2);
                    SqlAddParameter("nr_rejes", TNap[0]);
                    SqlAddParameterT<string>("marka", TNap[1]);
                    SqlAddParameter("id_kp", TNap[2]);
                    SqlOpenQuery();
                }
            }
        }

        public void A11()
        {
            // Same guard as A06, applied to deletion.
            TNap = ReadField2("id", "id_mg_sprzedaz");
            if (TNap[1] > 0)
            {
                ShowM("Po wystawieniu faktury sprzedaży nie można kasować!", "Narzędziownia", 0, 3);
                result = false;
            }
        }
    }
}
