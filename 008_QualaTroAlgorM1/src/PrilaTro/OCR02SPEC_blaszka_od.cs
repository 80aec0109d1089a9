/*
 * Rejects a "blaszka_od" value greater than "blaszka_do" by showing a message and setting result
 * to false.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR02SPEC_blaszka_od : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField("blaszka_od", "blaszka_do");

            // The comparison runs only when both values are present, so an empty bound skips it
            // and leaves result as it was.
            if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
            {
                if (TGr[0] > TGr[1])
                {

                    ShowM("'Blaszka od' nie może być późniejsza od 'Blaszka do'", "Komunikat", MessageBoxButtons.OK, 3);

                    result = false;

                }
            }
        }
    }
}
