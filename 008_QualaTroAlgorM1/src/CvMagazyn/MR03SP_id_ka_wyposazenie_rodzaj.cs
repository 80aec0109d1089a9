/*
 * Copies the id_ka_wyposazenie_rodzaj field into f_id_ka_wyposazenie_rodzaj, but only when it is
 * not empty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR03SP_id_ka_wyposazenie_rodzaj : AlgorBase
    {
        public void A03()
        {
            T = ReadField(
               "id_ka_wyposazenie_rodzaj"
           );
            // On an empty value, no SaveField call is made.
            if (!(Empty(T[0])))
            {
                SaveField(
                    "f_id_ka_wyposazenie_rodzaj", T[0]
                );
            }
        }
    }
}
