/*
 * Copies perso_godz_min into slurz_godz_min when id_zallelor_slurz differs between the A01 and A03
 * reads, and sets it to NULL when the new id is empty; A01 must run first to fill TT1.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO10_id_zallelor_slurz : AlgorBase
    {
        public void A01()
        {
            TT1 = (object[])ReadField(new string[] { "id_zallelor_slurz" });
        }

        public void A03()
        {
            TT2 = (object[])ReadField(new string[] { "id_zallelor_slurz", "perso_godz_min" });

            // If the id is unchanged, slurz_godz_min is left as it is.
            if (!Equals(TT1[0], TT2[0]))
            {
                if (!IsEmpty(TT2[0]))
                {
                    SaveField("slurz_godz_min", TT2[1]);
                }
                else
                {
                    SaveField("slurz_godz_min", NULL);
                }
            }
        }
    }
}
