/*
 * Asks for confirmation, then calls kraty.przepisz_arkusze for the current id_mg_grupy_inw and
 * shows any returned message; no grid is refreshed.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMI05FP : AlgorBase
    {
        public void A00()
        {
            y = ShowM("Czy przepisać do głównych arkuszy?", "Magazyn", 4, 1);
            if (y == 6)
            {
                TGr = ReadField("id_mg_grupy_inw");

                SqlSetCommand(" SELECT kraty.przepisz_arkusze(:_id_mg_grupy_inw::bigint)", 0);

                // Binds the first field value as a long, matching the bigint cast in the query.
                SqlAddParameterT<long>("_id_mg_grupy_inw", 0, TGr[0]);
                SqlOpenQuery(0);
                KOM = ReadSelect(0);
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
            }
        }
    }
}
