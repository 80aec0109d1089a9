/*
 * Records id and r_szerokosc when the form is read. On save, a changed r_szerokosc goes to a
 * database function, and any text it returns rejects the save.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01LMKALK_r_szerokosc : AlgorBase
    {

        public void A01() //czytaj formularz
        {

            // TT1 is the baseline A02 compares against, so A01 must run first.
            TT1 = ReadField(new string[] { "id", "r_szerokosc" });

        }
        public void A02()  //zapisz
        {
            TT2 = ReadField(new string[] { "id", "r_szerokosc" });
            // An unchanged value skips the database call.
            if (!Equals(TT1[1], TT2[1]))
            {
                SqlSetCommand("Select kraty.kro_zlec_ceny_m_edit(:_id::bigint,:r_szerokosc::numeric,'S' ::text)");
                SqlAddParameterT<long>("_id", TT2[0]);

                SqlAddParameterT<decimal>("r_szerokosc", TT2[1]);

                SqlOpenQuery();


                KOM = ReadSelect();
                // An empty first column means accepted; any text is shown and sets result false.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                    result = false;
                }
            }

        }
    }
}
