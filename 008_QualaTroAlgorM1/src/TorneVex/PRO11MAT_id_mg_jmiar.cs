
/*
 * A03 restores the first id_mg_jmiar value captured by an earlier A01 call if it has changed and
 * id_mg_slin is positive.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO11MAT_id_mg_jmiar : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_jmiar");
        }

        public void A03()
        {
            TT2 = ReadField("id_mg_jmiar");
            T = ReadField2("id_mg_slin");

            if (!Equals(TT1[0], TT2[0]) && T[0] > 0)
                SaveField("id_mg_jmiar", TT1[0]);
        }
    }
}
