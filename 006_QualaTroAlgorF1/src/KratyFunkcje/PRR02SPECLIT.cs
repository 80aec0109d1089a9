/*
 * Calls database function kraty.literki for the current master id when its status is not positive
 * and the user confirms, then refreshes grid PRR02SPEC.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR02SPECLIT : AlgorBase
    {
        public void A00()
        {
            T = ReadFieldMaster(new[] { "id", "status" });
            // Any positive status blocks the run.
            if (T[1] > 0)
            {
                ShowM("Uruchomienie funkcji niemożliwe - są już wygenerowane listy produkcyjne", "Kraty", 0, 2);
                return;
            }

            k = ShowM("Czy chcesz uruchomić ABECADŁO? \n UWAGA \n Ponowne uruchomienie nadpisze wszystkie literki od nowa ", "Literki", 4, 1);
            // Only a prompt result of 6 proceeds.
            if (k == 6)
            {
                SqlSetCommand(" SELECT kraty.literki(:_id::bigint) ", 0);
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenDml();
                GridRefresh("PRR02SPEC");
            }
        }
    }
}
