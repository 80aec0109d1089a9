/*
 * Fills "cena_razem" with the sum of "cena1" and "cena_trans" when it is still empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01SPEC_cena_trans : AlgorBase
    {
        public void A03()
        {
            TC = (object[])ReadField2(new string[] { "cena1", "cena_trans", "cena_razem" });

            // Writes only if both parts are positive and "cena_razem" is zero, so an existing
            // total is kept; e.g. 100 and 20 give 120.
            if ((TC[0] > 0) && (TC[1] > 0) && (TC[2] == 0))
            {
                c = TC[0] + TC[1];
                SaveField("cena_razem", c);
            }
        }
    }
}
