/*
 * Validates three stocktaking dates so that start ≤ end ≤ differences-entry date, showing a
 * message and setting result to false on a violation. Nothing is checked unless the end date is
 * filled. If the start or differences date is empty, only the comparison that remains is made. It
 * never sets result to true.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MI01_d_spisu_do : AlgorBase
    {
        //Data spisu od/data spisu do/data dopisania różnic
        public void A02()
        {
            // DN keeps the read order: 0 is start, 1 is end, 2 is differences entry.
            DN = ReadField("d_spisu_od", "d_spisu_do", "d_dopisania");
            //Data dopisania >= Data spisu kończ >= Data spisu początek
            if (!IsEmpty(DN[1]))
            {
                if (!IsEmpty(DN[0]) && !IsEmpty(DN[2]))
                {
                    // When both bounds break at once (start 10, end 5, differences 3), one
                    // combined message is shown.
                    if ((DN[1] < DN[0]) && (DN[2] < DN[1]))
                    {
                        ShowM("'Data zakończenia spisu' nie może być późniejsza od 'Daty dopisania różnic' i wcześniejsza od 'Daty rozpoczęcia spisu'");
                        result = false;
                    }

                    // These three conditions exclude each other, so each call shows at most one
                    // message.
                    if ((DN[1] >= DN[0]) && (DN[1] > DN[2]))
                    {
                        ShowM("'Data zakończenia spisu' nie może być późniejsza od 'Daty dopisania różnic'");
                        result = false;
                    }
                    if ((DN[1] < DN[0]) && (DN[1] <= DN[2]))
                    {
                        ShowM("'Data zakończenia spisu' nie może być wcześniejsza od 'Daty rozpoczęcia spisu'");
                        result = false;
                    }

                }

                // With no differences date, only the lower bound applies, and equal dates pass.
                if (!IsEmpty(DN[0]) && IsEmpty(DN[2]))
                {
                    if (DN[1] < DN[0])
                    {
                        ShowM("'Data zakończenia spisu' nie może być wcześniejsza od 'Daty rozpoczęcia spisu'");
                        result = false;
                    }
                }

                // With no start date, only the upper bound applies, and equal dates pass.
                if (IsEmpty(DN[0]) && !IsEmpty(DN[2]))
                {
                    if (DN[1] > DN[2])
                    {
                        ShowM("'Data zakończenia spisu' nie może być późniejsza od 'Daty dopisania różnic'");
                        result = false;
                    }
                }
            }
        }
    }
}
