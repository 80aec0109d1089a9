/*
 * Checks two date fields, read together, and fails the check with a message when the second
 * field's value is earlier than the first.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1C_d_egzamin : AlgorBase
    {
        public void A02()
        {   

            #region DN = ReadField(...)
            DN = (object[])ReadField(
            "d_egzamin",
            "d_waznosci");

            #endregion

            #region IF ...
            // The comparison runs only when both fields are filled, so an empty field never fails
            // the check.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                if (DN[1] < DN[0])
                {
                    ShowM("'Data ważności' nie może być wcześniejsza od 'Data egazminu'", "Komunikat", 0, 3);
                    // Nothing in this method sets result back to true.
                    result = false;
                }
            }
            #endregion
        }
    }
}
