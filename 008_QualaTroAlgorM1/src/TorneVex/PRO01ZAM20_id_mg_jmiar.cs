/*
 * Writes back the id_mg_jmiar value captured by A01 if A03 later finds it changed; A01 must run
 * first so TT1 holds that earlier value.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM20_id_mg_jmiar : AlgorBase
    {
        public void A01()
        {
            TT1 = (object)ReadField("id_mg_jmiar");
        }
        public void A03()
        {
            TT2 = (object)ReadField("id_mg_jmiar");
            T = (object)ReadField2("id_mg_slin");
            if (!Equals(TT1[0], TT2[0]))
            {
                // A zero or negative id_mg_slin leaves the changed value in place.
                if (T[0] > 0)
                {
                    SaveField("id_mg_jmiar", TT1[0]);
                }
            }
        }
    }
}
