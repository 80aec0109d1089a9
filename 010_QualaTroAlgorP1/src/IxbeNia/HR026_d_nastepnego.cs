/*
 * Rejects a record whose d_nastepnego is earlier than its d_badania by showing a message and
 * setting result to false.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR026_d_nastepnego : AlgorBase
    {
        public void A02()
        {
            DN = ReadField(new string[] { "d_badania", "d_nastepnego" });
            // If either date is empty, the check is skipped and result is left unchanged. Equal
            // dates also pass.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                if (DN[1] < DN[0])
                {
                    ShowM("'Data badania następnego' nie może być wcześniejsza niż 'Data badania'", "Komunikat", 0, 3);
                    result = false;
                }
            }
        }
    }
}
