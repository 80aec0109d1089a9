/*
 * Changes the print status of the current cut list in grid PRO20: it stops if rows are marked,
 * asks for confirmation, offers status codes from a dictionary, then updates the record and
 * refreshes the grid.
 */
#region "Directives"

using QualaTro.Algor;

#endregion
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO20S : AlgorBase
    {

        public void A00()
        {
            st = GridSelRow("PRO20");

            // A non-empty selection means rows are marked, but the action applies only to the
            // current row.
            if (!IsEmpty(st)) 
            {
                ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0,2);
                return;
            }
            T = ReadField(new[] { "id", "numer_listy", "status_d"});
            // No id means there is no current row to update.
            if (IsEmpty(T[0])) return;

            k = ShowM("Czy chcesz zmienić status listy " + ToString(T[1]) + " ?", "Produkcja", 4,1);
            if (k == 6)
            {
                // kods is the value stored as status and opis is the text shown.
                sel_com = @"
            				  	SELECT p.kods as v, p.opis as k
            						FROM firma_slownik_poz p
            						LEFT JOIN firma_slownik s ON s.id = p.id_firma_slownik
            						WHERE s.kods = 'DRUKLISTST'
            						ORDER BY p.parametr
            						";
                status = MyInputBox("ComboBox", "Wybierz status dla listy", "", sel_com);
                if (status == "Cancel" || IsEmpty(status)) return;

                // The chosen code is cast to int in SQL, so dictionary codes must be numeric.
                SqlSetCommand(" UPDATE mg_zam_obce SET status_d = :_status::int WHERE id = :_id ", 0);

                SqlAddParameter("_id", T[0]);
                SqlAddParameter("_status", status);

                SqlOpenDml();
                // Passing the id lets the grid return to the edited list.
                GridRefresh("PRO20", T[0]);
            }
        }
    }
}
