/*
 * Checks that the second of two read fields is not less than the first, showing a message and
 * failing otherwise.
 */
using System.Linq.Expressions;
using System.Dynamic;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR11N3_d_od : AlgorBase
	{
		
		public void A02()
		{
			DN = ReadField(new string[] { "d_od", "d_do" });
			// No comparison happens unless both values are filled in.
			if(!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
			{
				if(DN[1] < DN[0])
				{
					ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3);
					result = false;
				}
			}
		}
	}
}
