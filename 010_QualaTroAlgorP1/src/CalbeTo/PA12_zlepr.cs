/*
 * Fills the rodzaj_um field from ReadField's second value when its first value is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PA12_zlepr : AlgorBase
    {
        public void A03()
        {
            TT2 = ReadField("rodzaj_um", "zlepr");

            // A non-empty first value is left unchanged, and nothing is saved when both are empty.
            if (IsEmpty(TT2[0]) && !IsEmpty(TT2[1]))
            {
                SaveField("rodzaj_um", TT2[1]);
            }
        }

    }
}
