/*
 * Reverses the posting of a compensation record: after checks on the current row, it passes the
 * row's id and posting id to a database function, then refreshes the FR03 grid and counters.
 */
using System.Windows.Forms;




namespace QualaTro.Algor.F1.Finanse
{
    public class BFR03K: AlgorBase
    {
        public void A00()
        {

            // Odksiegowanie kompensaty dek-kas(ks)
            il = RecCount();
            // Nothing runs when no record is present.
            if (il > 0)
            {
                // T[0] holds the record id and T[1] its posting id; an empty posting id means
                // there is nothing to reverse.
                T = ReadField("id", "id_ks_velsavik");
                // Sprawdź, czy kompensata jest zaksięgowana
                if (IsEmpty(T[1])) { ShowM("Kompensata nie jest zaksięgowana", "Finanse", 0, 0); return; }

                _ksiegi = ksiegi;

                // Sprawdzenie blokady rekordu
                user = IsRowLocked();
                if (!IsEmpty(user)) { ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0); return; }

                r = ToInt(rokKal);
                m = ToInt(mcKal);
                // Sprawdzenie, czy rok jest archiwalny
                TN = RMArchiw("F1", r, m);
                // The calendar year and month are checked, and an archived period stops the
                // reversal.
                if (TN) { ShowM("Rok archiwalny - odksięgowanie kompensaty niemożliwe!!", "Finanse", 0, 2); return; }

                T = ReadField("id", "id_ks_velsavik");
                SqlSetCommand(" SELECT iksys.ks_kompensaty_dek_kas(:_id::int8, :_id_ks_velsavik::int8) ", 0);
                SqlAddParameterT<long>("_id", T[0]);
                SqlAddParameterT<long>("_id_ks_velsavik", T[1]);
                SqlOpenDml();
                ShowM("Odksięgowanie zakończone", "Finanse", 0, 0);

                // The grid is refreshed with the record id.
                GridRefresh("FR03", T[0]);
                RefreshCounters("FR03");
            }

        }


    }
}
