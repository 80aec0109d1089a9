/*
 * Restores id_mg_jmiar in A03 to the value A01 captured, if the field changed in between and the
 * first id_mg_slin element is positive.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAMN2_id_mg_jmiar : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_jmiar");
        }
        public void A03()
        {
            TT2 = ReadField("id_mg_jmiar");
            T = ReadField2("id_mg_slin");
            // TT1 is only set in A01, so A01 must run before A03.
            if (!Equals(TT1[0], TT2[0]))
            {
                if (T[0] > 0)
                {
                    // PRO.01.ZAM.N2.id_mg_jmiar=MG.id_mg_jmiar 
                    SaveField("id_mg_jmiar", TT1[0]);
                }
            }
        }

    }
}
