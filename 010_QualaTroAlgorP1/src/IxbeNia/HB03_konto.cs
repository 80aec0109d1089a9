/*
 * For company ZWS, checks the entered konto for the calendar year with a database function and
 * shows any message it returns.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB03_konto : AlgorBase
    {
        public void A03()
        {
            if (idfirm == "ZWS")
            {
                T = ReadField("konto");
                SqlSetCommand(" SELECT kadry.valid_konto_karty_pracy(:konto::text,:rok::int2) ");
                SqlAddParameterT<string>("konto", T[0]);
                SqlAddParameterT<short>("rok", rokKal);
                SqlOpenQuery();
                VAL = ReadSelect();
                // An empty result means the konto passed, so no message is shown.
                if (VAL[0] != "")
                    ShowM("Konto niepoprawne \n\n" + VAL[0], "Komunikat", 0, 3);

            }
        }
    }
}
