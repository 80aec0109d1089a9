/*
 * Toggles a record's produkcja flag via a database function, but only when its index has a linked
 * material and the user confirms.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR02DW : AlgorBase
    {
        public void A00()
        {

            T = ReadField("id", "id_mg_slin", "produkcja", "nazwa");

            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT coalesce(id_mg_slin_mat,0) FROM kraty.mg_slin_parametry WHERE id_mg_slin = :_id_mg_slin ");
                SqlAddParameter("_id_mg_slin",T[1]);
                SqlOpenQuery();
                var _jest_mat = ReadSelect();

                // No row is treated as material 0, so a missing parameters row blocks the change
                // like an unlinked one.
                if (!IsSelect)
                {
                    _jest_mat = Tabl( 0);
                }

                if(_jest_mat[0] == 0)
                {
                    ShowM($"Zmiana wytworzenia niemożliwa - brak materiału powiązanego w Parametrach w Słowniku indeksów!", "Kraty");
                    return;
                }


                // The prompt offers the opposite of the current flag: true asks NIE, false asks
                // TAK.
                k = ShowM("Czy chcesz zmienić wytworzenie na " + (T[2] ? "NIE" : "TAK") + " dla " + ToString(T[3]) + " ?", "Kraty", 4, 0);
                // Any answer other than 6 skips the update.
                if (k == 6)
                {

                    SqlSetCommand(" SELECT kraty.zmien_wytworzenie(:_id::bigint) ");
                    SqlAddParameter("_id", T[0]);
                    SqlOpenDml();
                }

                // Grids refresh even when the user declines.
                GridRefresh("PRR02D", T[0]);
                GridRefresh("PRR02DDP");
            }
            
        }
    }
}
