/*
 * For firm ids ALE and CHM, reads the KR01DEK_KONTR view, derives a flag from its first value,
 * passes it to HideColumn for id_kontr_perso and saves it back.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR01DEKKONTR: AlgorBase
    {
        public void A00()
        {
            if (idfirm == "ALE" || idfirm == "CHM")
            {
                T = (object[])ReadView("KR01DEK_KONTR");

                if (IsEmpty(T[0]))
                {
                    x1 = false;
                }
                else
                {
                    // Inverted: a true T[0] gives 0, so x1 is false; a false T[0] gives 1, so x1
                    // is true.
                    x1 = (T[0] ? 0 : 1) == 1;
                }

                HideColumn("id_kontr_perso", x1);

                SaveView(":KR01DEK_KONTR", x1);

            }
        }

    }
}
