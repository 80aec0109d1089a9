/*
 * Checks that d_do is not earlier than d_od, showing a message and clearing result when it is.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11U1_d_do : AlgorBase
	{
		public void A02()
		{
            DN = (object[])ReadField(new string[] { "d_od", "d_do" });

            // If either date is empty, the comparison is skipped and result is left unchanged.
            if (
                !IsEmpty(DN[1]) &&
                !IsEmpty(DN[0]) &&
                DN[1] < DN[0]
                )
            {
                ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
                result = false;
            }
        }
	}
}
