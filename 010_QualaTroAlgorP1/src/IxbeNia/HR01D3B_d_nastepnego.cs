/*
 * Checks that the next-examination date is not earlier than the examination date, warning and
 * setting result false otherwise.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D3B_d_nastepnego : AlgorBase
    {
        public void A02()
        {
            DN = ReadField(new string[] {"d_badania", "d_nastepnego" });
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0])) {
                // DN[1] is d_nastepnego and DN[0] is d_badania, following ReadField's name order;
                // equal dates pass.
                if (DN[1] < DN[0]) {
                    ShowM("'Data badania następnego' nie może być wcześniejsza niż 'Data badania'", "Komunikat", MsgBoxStyle.OkOnly, MsgBoxIcon.Warning);
                    result = false;
                }
            }

        }

    }
}
