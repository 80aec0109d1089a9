/*
 * Validates and defaults two fields: A02 fails when d_od precedes d_umowy, and A03 copies d_umowy
 * into an empty d_od.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR14_d_umowy : QualaTro.Algor.AlgorBase
    { 
        public void A02()
        {
            DN = (object[])ReadField(new string[] { "d_umowy", "d_od" });
            // The comparison is skipped if either value is empty, so a missing date never fails.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                if (DN[1] < DN[0])
                {
                    ShowM("'Data od' jest wcześniejsza od 'Data umowy'", "Komunikat", 0, 3);

                    result = false;
                }
            }
        }
        public void A03()
        {
            DN = (object[])ReadField(new string[] { "d_umowy", "d_od" });
            // A d_od that already has a value is kept.
            if (IsEmpty(DN[1]))
            {
                SaveField("d_od", DN[0]);
            }
        }
    }
}
