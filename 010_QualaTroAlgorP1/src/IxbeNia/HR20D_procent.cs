/*
 * Recomputes wartosc from ilosc, stawka and procent when procent differs from the value read
 * earlier, so A01 must run before A03 to fill TT1.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20D_procent : AlgorBase
    {
        public void A01() // HR20D_procent.procent
        {
            TT1 = ReadField(new string[] { "procent" });
        }
        //--------------------------------------------------------------------------------
        public void A03()
        {
            TT2 = ReadField(new string[] { "procent", "stawka", "procent" });
            T = ReadField2(new string[] { "ilosc" });
            if (!Equals(TT1[0], TT2[0]))
            {
                // A null ilosc or stawka makes the result 0, while a null procent leaves the
                // product unscaled; for example ilosc 3, stawka 10 and procent 50 give 15.00.
                SqlSetCommand(" SELECT round(coalesce(:ilosc::numeric,0)*coalesce(:stawka::numeric,0)*coalesce(:procent::numeric*0.01,1),2)");
                SqlAddParameterT<decimal>("ilosc", T[0]);
                SqlAddParameterT<decimal>("stawka", TT2[1]);
                SqlAddParameterT<decimal>("procent", TT2[2]);
                SqlOpenQuery();
                TW = ReadSelect(0);
                SaveField("wartosc", TW[0]);
            }
        }
    }
}
