/*
 * Asks for confirmation, then calls the database function kraty.oblicz_paczki with the current
 * id_mg_grupy_inw and shows its returned message, if any.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMI05FO : AlgorBase
    {
        public void A00()
        {
            y = ShowM("Czy obliczyć?", "Magazyn", 4, 1);
            if (y == 6)
            {
                TGr = ReadField("id_mg_grupy_inw");

                SqlSetCommand(" SELECT kraty.oblicz_paczki(:_id_mg_grupy_inw::bigint)", 0);

                SqlAddParameterT<long>("_id_mg_grupy_inw", 0, TGr[0]);
                SqlOpenQuery(0);
                KOM = ReadSelect(0);
                if (!string.IsNullOrEmpty(System.Convert.ToString(KOM[0])))
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }

                // Both grids reload after the call, whether or not a message was shown.
                GridRefresh("MI05");
                GridRefresh("MI05SPEC");

            }
        }
    }
}
