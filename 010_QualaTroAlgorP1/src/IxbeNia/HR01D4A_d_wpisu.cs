/*
 * Checks that d_zatar is not earlier than d_wpisu, otherwise showing a message and setting result
 * false.
 */
using AB=QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR01D4A_d_wpisu: AlgorBase
	{
		public void A02()
		{
			DN= ReadField("d_wpisu","d_zatar");
			// The check is skipped when either date is empty.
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
