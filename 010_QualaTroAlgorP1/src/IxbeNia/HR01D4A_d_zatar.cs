
/*
 * Rejects a record whose d_zatar date is earlier than its d_wpisu date by showing a message and
 * setting result to false.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D4A_d_zatar : AlgorBase
    {
        public void A02()
        {
            DN = ReadField(new[] { "d_wpisu", "d_zatar" });
            // The check runs only when both dates are filled in, so a record missing either date
            // passes.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                if (DN[1] < DN[0])
                {
                    ShowM("'Data zatarcia wpisu' nie może być wcześniejsza od 'Data wpisu'", "Komunikat", 0, 3);
                    result = false;
                }
            }
        }
    }
}
