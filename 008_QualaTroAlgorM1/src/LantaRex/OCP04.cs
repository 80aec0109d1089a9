/*
 * Three identical handlers read id_kr_paczki into the inherited T array and call HideButton on
 * BOC_PACZKA with true when its first element is empty, false otherwise.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCP04 : AlgorBase
    {
        public void A00()
        {
            // Only T[0] is tested below, so any further values in T are ignored.
            T = ReadField("id_kr_paczki");

            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
            }
        }

        public void A01()
        {
            T = ReadField("id_kr_paczki");

            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
            }
        }

        public void A03()
        {
            // The outcome depends only on the field's current value, not on which handler ran
            // before.
            T = ReadField("id_kr_paczki");

            if (IsEmpty(T[0]))
            {
                HideButton("BOC_PACZKA", true);
            }
            else
            {
                HideButton("BOC_PACZKA", false);
            }
        }
    }
}
