/*
 * Rejects a 'd_do' value earlier than 'd_od' by showing a message and setting result false;
 * skipped when either is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11N3_d_do : AlgorBase
	{
		public void A02()
		{
			DN = ReadField(new string[] { "d_od", "d_do" });
			if (!IsEmpty(DN[1]) && !IsEmpty(DN[0])) {
				if (DN[1] < DN[0]) {
					ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
					result = false;
				}
			}
		}
	}
}
