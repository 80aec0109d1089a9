/*
 * Compares r_wysokosc between A01 and A02, and on a change sends the id and new value to a
 * database function; A01 must run first so TT1 holds the earlier values.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    using CS = Eden.Algor;

    public class PRR01LMKALK_r_wysokosc : CS::AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id","r_wysokosc");
        }

        public void A02()
        {
            TT2 = ReadField("id","r_wysokosc");

            if (!Equals(TT1[1], TT2[1]))
            {
                SqlSetCommand("Select kraty.kro_zlec_ceny_m_edit(:_id::bigint,:r_wysokosc::numeric,'W' ::text)");

                SqlAddParameterT<long>("_id", TT2[0]);
                SqlAddParameterT<decimal>("r_wysokosc", TT2[1]);

                SqlOpenQuery();
                KOM = ReadSelect();
                // A non-empty first column is shown as a message, and result is set to false.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                    result = false;
                }
            }
        }
    }
}
