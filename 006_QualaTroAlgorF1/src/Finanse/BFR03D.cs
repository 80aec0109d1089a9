/*
 * Adds transactions to a compensation for the current record through the database function
 * iksys.ks_kompensaty_add. Before calling it, A00 refuses with a message when the row's ksi flag
 * is set or another user holds the row lock, and then asks for confirmation. The id and two
 * counterparty ids are read from the current row and bound as int8 parameters.
 */
namespace QualaTro.Algor.F1.Finanse
{
    //Finanse - zlecenie kompensaty
    public class BFR03D : AlgorBase
    {
        public void A00()
        {
            // With no records, nothing runs and no message is shown.
            il = RecCount();
            if (il > 0)
            {
                // A true ksi flag means the compensation is already posted, so processing stops.
                T = ReadField2(new string[] { "ksi" });
                if (T[0])
                {
                    ShowM("Kompensata zaksięgowana nie można przeliczać", "Komunikat", 0, 0);
                    return;
                }
                // A non-empty user returned here means another user has locked the row.
                user = IsRowLocked();
                if (!IsEmpty(user))
                {
                    ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
                    return;
                }
                k = ShowM("Czy wykonać dopisanie transakcji ?", "Finanse", 4, 1);
                // Only answer code 6 from the prompt proceeds; any other value returns silently.
                if (k == 6)
                {
                    T = ReadField2(new string[] { "id", "id_kontr_perso1", "id_kontr_perso2" });
                    _idkom = T[0];
                    dynamic nip1 = T[1];
                    dynamic nip2 = T[2];
                    // An empty second id is sent as 0, so the int8 cast in the SQL receives a
                    // number.
                    if (IsEmpty(nip2))
                        nip2 = 0;
                    SqlSetCommand(@" SELECT iksys.ks_kompensaty_add(:_idkom::int8,:_nip1::int8,:_nip2::int8) ", 0);
                    this.SqlAddParameter("_nip1", nip1);
                    this.SqlAddParameter("_nip2", nip2);
                    this.SqlAddParameterT<long>("_idkom", _idkom);
                    // The completion message is shown without checking any value the function
                    // returns.
                    SqlOpenDml();
                    ShowM("Dopisanie zakończone", "Finanse", 0, 0);
                }

            }
        }
    }
}
