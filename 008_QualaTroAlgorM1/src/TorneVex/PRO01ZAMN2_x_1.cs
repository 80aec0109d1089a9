/*
 * Recomputes field "ilosc" with a database function when "x_1" differs from its value captured by
 * A01, which must run before A03; register code "STA" skips this.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAMN2_x_1 : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField(new string[] { "x_1" });
        }
        
        public void A03()
        {
            R = ReadFieldPanel(new string[] { "PRO01ZAMN1", "id_mg_zam_rejestry" });
            SqlSetCommand(@" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
            SqlAddParameter("id_r", R[0]);
            SqlOpenQuery();
            TR = ReadSelect();
            // With "STA" nothing is read or saved, so "ilosc" keeps its value.
            if (TR[0] != "STA")
            {
                TT2 = ReadField(new string[] {"ilosc_1","id_mg_jmiar","x_1"});
                // An unchanged "x_1" leaves "ilosc" as it is.
                if (!Equals(TT1[0], TT2[2]))
                {
                    if (!IsEmpty(TT2[0]))
                    {
                        if (!IsEmpty(TT2[2]))
                        {
                            // All three values are passed as text, and the first column of the
                            // result is saved into "ilosc".
                            SqlSetCommand(@" SELECT produkcja.zamowienie_licz_ilosc(:_i::text,:_x::text,:_jm::text)");
                            SqlAddParameterT<string>("_i", TT2[0]);
                            SqlAddParameterT<string>("_jm", TT2[1]);
                            SqlAddParameterT<string>("_x", TT2[2]);
                            SqlOpenQuery();
                            D = ReadSelect();
                            SaveField("ilosc",D[0]);
                        }
                    }
                }
            }

        }

    }
}
