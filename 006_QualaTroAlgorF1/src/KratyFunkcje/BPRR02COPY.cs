/*
 * Copies the selected order onto its next sub-order after the user confirms, then asks separately
 * whether to copy its specification too. The database function kraty.zlecenie_kopiuj does the
 * copy, and its returned message is shown and used to find the record in the PRR02 grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR02COPY : AlgorBase
    {
        public void A00()
        {
            // T holds the record's values in the listed order, so T[0] is the id and T[1] the
            // registry id.
            T = (object[])ReadField(new []{"id", "id_kr_rejestry_zlec","nr_zlec","nr_podzlec","rok_kal"});

            if (!IsEmpty(T[0]))
            {
                // The registry is read only to build the confirmation text.
                SqlSetCommand(" SELECT rejestr FROM kraty.kr_rejestry_zlec WHERE id = :id_rej ");
                SqlAddParameterT<long>("id_rej", T[1]);
                base.SqlOpenQuery(0);
                Rej = (object[])ReadSelect(0);

                k = ShowM("Czy chcesz przekopiować zlecenie " + ToString(T[2]) + "/" + ToString(T[3]) + "/" + ToString(Rej[0]) + "/" + ToString(T[4]) + " na kolejne podzlecenie ?", "Kraty", 4, 1);
                // Later steps run only when the dialog returns 6.
                if (k == 6)
                {
                    k = ShowM("Kopiować specyfikacje zlecenia?", "Kraty", 4, 1);
                    if (k == 6)
                    {
                        // Passing true copies the specification; the other branch passes false.
                        SqlSetCommand(" SELECT kraty.zlecenie_kopiuj(:_id_kr_zlec :: bigint, 'true' :: boolean, :_id_kr_rej :: bigint);");
                        SqlAddParameterT<long>("_id_kr_zlec",T[0]);
                        SqlAddParameterT<long>("_id_kr_rej",T[1]);
                        base.SqlOpenQuery(0);
                        KOM= (object[])ReadSelect(0);

                        ShowM(KOM[0], "Komunikat", 0);
						
						GridRefresh("PRR02");
						// The record to seek is the part at index 1 of the returned message split
						// on '|', converted to an int.
						GridRecordSeek("PRR02", ToInt(Split(KOM[0], "|", 1)));
                    }
                    else
                    {
                        SqlSetCommand(" SELECT kraty.zlecenie_kopiuj(:_id_kr_zlec :: bigint, 'false' :: boolean, :_id_kr_rej :: bigint);");
                        SqlAddParameterT<long>("_id_kr_zlec", T[0]);
                        SqlAddParameterT<long>("_id_kr_rej", T[1]);
                        base.SqlOpenQuery(0);
                        KOM = (object[])ReadSelect(0);

                        ShowM(KOM[0], "Komunikat", 0);
						
						GridRefresh("PRR02");
						GridRecordSeek("PRR02", ToInt(Split(KOM[0], "|", 1)));
                    }
                }

                
            }

        }
    }
}
