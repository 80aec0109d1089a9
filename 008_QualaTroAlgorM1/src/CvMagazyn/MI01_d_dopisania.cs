/*
 * Checks that the third date read here is not earlier than either of the first two, when both are
 * set, or than whichever one is set. On failure it shows a message naming the date or dates it
 * precedes, and sets result to false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MI01_d_dopisania : AlgorBase
    {
        public void A02()
        {
            // DN is indexed in this order: 0 is d_spisu_od, 1 is d_spisu_do and 2 is d_dopisania.
            DN = ReadField(new string[] {
                "d_spisu_od",
                "d_spisu_do",
                "d_dopisania" });
            // When DN[2] is empty, no check is made.
            if (!IsEmpty(DN[2]))
            {
                // The three tests below exclude one another, so at most one message appears. For
                // example, DN[2] at or after DN[0] but before DN[1] gives only the second message.
                var w = !IsEmpty(DN[0]) && !IsEmpty(DN[1]);
                if (w)
                {
                    var comp = DN[2] < DN[0] && DN[2] < DN[1];
                    if (comp)
                    {
                        ShowM("'Data dopisania różnic' nie może być wcześniejsza od 'Daty rozpoczęcia spisu' i 'Daty zakończenia spisu'", "Komunikat", 0, 3);
                        // result is only ever set to false here; otherwise its earlier value
                        // stays.
                        result = false;
                    }
                    var comp1 = DN[2] >= DN[0] && DN[2] < DN[1];
                    if (comp1)
                    {
                        ShowM("'Data dopisania różnic' nie może być wcześniejsza od 'Daty zakończenia spisu'", "Komunikat", 0, 3);
                        result = false;
                    }
                    var comp2 = DN[2] < DN[0] && DN[2] >= DN[1];
                    if (comp2)
                    {
                        ShowM("'Data dopisania różnic' nie może być wcześniejsza od 'Daty rozpoczęcia spisu'", "Komunikat", 0, 3);
                        result = false;
                    }
                }
                // With only one bound set, DN[2] is compared against that bound alone.
                var w1 = !IsEmpty(DN[0]) && IsEmpty(DN[1]);
                if (w1)
                {
                    if (DN[2] < DN[0])
                    {
                        ShowM("'Data dopisania różnic' nie może być wcześniejsza od 'Daty rozpoczęcia spisu'", "Komunikat", 0, 3);
                        result = false;
                    }
                }
                var w2 = IsEmpty(DN[0]) && !IsEmpty(DN[1]);
                if (w2)
                {
                    if (DN[2] < DN[1])
                    {
                        ShowM("'Data dopisania różnic' nie może być wcześniejsza od 'Daty zakończenia spisu'", "Komunikat", 0, 3);
                        result = false;
                    }
                }
            }
        }
    }
}
