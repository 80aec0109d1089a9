/*
 * Lets the user move one cutting list to another machine group. It stops when rows are marked or
 * the list's status is 3. It then offers PKPGRUPA groups not used by any list of the same order,
 * writes the choice into the order's maszyna or maszyna2, and reruns produkcja.zam_realizacja for
 * the list. Finally it reloads the PRO18 grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO18LM:AlgorBase
    {
        //zmiana grupy maszyn zamo (czyli w liście zlecenia produkcyjnego)dostępany na kartotece zleceń (mag_zamo_oferta) 
        public void A00()
        {
            //id ostatniego zaznaczonego rekordu
            st = GridSelRow("PRO18L");

            // A non-empty selection means rows are marked, so only the current record is handled.
            if (!IsEmpty(st))
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0, 2);
                return;
            }

            // T[0]..T[4] follow this field order: id, grupa, grupa2, status, id_mg_zam_obce.
            T = ReadField("id", "grupa","grupa2", "status", "id_mg_zam_obce");

            //badanie czy użytkownik nie próbyje zmienić grupy na liście któa już jest zakończona
            if (!IsEmpty(T[0])) 
            {

                if (T[3] == 3) 
                {
                    ShowM("Na listach zakończonych brak możliwości zmiany grupy maszyn!", "Produkcja", 0, 2);
                    return;
                }

                // Groups already held by a list of this order, through grupa or else grupa2, are
                // left out of the choices.
                sel_com = "\n            \t\t\t  \tSELECT p.kods as v, p.opis as k\n            \t\t\t\tFROM firma_slownik_poz p\n            \t\t\t\tLEFT JOIN firma_slownik s ON s.id = p.id_firma_slownik\n            \t\t\t\tWHERE s.kods = 'PKPGRUPA' AND p.kods NOT IN ( select coalesce(grupa,grupa2) from produkcja.urzadzenia_listy where id_mg_zam_obce = " + T[4] + ")\n            \t\t\t\tORDER BY p.kods\n            \t\t\t" ;

                var _grupa = MyInputBox("ComboBox", "Wybierz grupę maszyn", "", sel_com);

                // "Cancel" or an empty answer leaves the data untouched.
                if (_grupa == "Cancel" || IsEmpty(_grupa)) 
                {
                    return;
                }
                //grupa
                var sql = "UPDATE mg_zam_obce SET maszyna = case when :_grupa is not null then :_maszyna else maszyna end, maszyna2 = case when :_grupa2 is not null then :_maszyna else maszyna2 end WHERE id = :_id_mg_zam_obce;\n            \t\t\t   SELECT produkcja.zam_realizacja(NULL :: bigint, NULL :: bigint, :_id :: bigint);\n            \t\t\t  " ;

                // Each column changes only when the list has the matching grupa or grupa2, so a
                // list with only grupa2 set updates only maszyna2.
                SqlSetCommand(sql, 0);
                SqlAddParameter("_id", T[0]);
                SqlAddParameter("_id_mg_zam_obce", T[4]);
                SqlAddParameterT<string>("_grupa", T[1]);
                SqlAddParameterT<string>("_grupa2", T[2]);
                SqlAddParameter("_maszyna", _grupa);
                SqlOpenDml();

                // The list-number filter on the PRO18 toolbar decides how the grid is reloaded.
                find_lista = GetToolStripValue("PRO18", "PRO18_nrlisty");

                if (!IsEmpty(find_lista))
                {
                    _select = " p.id, p.kods, p.opis, f_obciazenie ";
                    // Quotes are doubled because the group is pasted into the SQL text.
                    wh2 = " s.kods = 'PKPGRUPA' and p.kods ='" + _grupa.ToString().Replace("'", "''") + "'";
                    _select=" p.id, p.kods, p.opis, f_obciazenie ";
                    s1 = "\n                  (select p.id, p.kods, p.opis FROM firma_slownik_poz p left join firma_slownik s on s.id = p.id_firma_slownik  WHERE  1=1) \n                 p left join( select sum(czas_ciecia) as f_obciazenie ,coalesce(grupa,grupa2) as gr from produkcja.maszyny_zadania where status <> 3 group by coalesce(grupa,grupa2) ) \n                 g on g.gr = p.kods\n\n                 ";
                    // The placeholder 1=1 becomes the group filter.
                    s1 = Replace(s1, "1=1", wh2);
                    GridSelect("PRO18", _select, s1, "", "", "", "", "p.kods");
                }
                else
                {
                    GridRefresh("PRO18");
                }
            }
        }
    }
}
