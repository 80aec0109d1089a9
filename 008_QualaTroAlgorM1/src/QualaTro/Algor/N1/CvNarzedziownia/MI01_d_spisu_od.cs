/*
 * Checks that the start date in d_spisu_od is not later than the filled-in d_spisu_do and
 * d_dopisania dates, showing one message that names each date it exceeds and setting result to
 * false.
 */
using System.Windows.Forms;
using QualaTro.Algor.N1.CvNarzedziownia;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
	public class MI01_d_spisu_od : AlgorBase
	{
		public void A02()
		{
			// DN[0], DN[1] and DN[2] hold the fields in the order named, and an empty start date
			// skips every check.
			DN = ReadField("d_spisu_od", "d_spisu_do", "d_dopisania");

			if (!IsEmpty(DN[0]))
			{
				if (!IsEmpty(DN[1]) && !IsEmpty(DN[2]))
				{
					// These three conditions exclude one another, so only one message appears; for
					// example, start 10, end 5 and dopisania 12 reach only the second.
					if (DN[0] > DN[1] && DN[0] > DN[2])
					{
						ShowM("'Data rozpoczęcia spisu' nie może być późniejsza od 'Daty zakończenia spisu' i 'Daty dopisania różnic'", "Komunikat");
						result = false;
					}
					if (DN[0] > DN[1] && DN[0] <= DN[2])
					{
						ShowM("'Data rozpoczęcia spisu' nie może być późniejsza od 'Daty zakończenia spisu'", "Komunikat");
						result = false;
					}
					if (DN[0] <= DN[1] && DN[0] > DN[2])
					{
						ShowM("'Data rozpoczęcia spisu' nie może być późniejsza od 'Daty dopisania różnic'", "Komunikat");
						result = false;
					}
				}
				if (!IsEmpty(DN[1]) && IsEmpty(DN[2]))
				{
					if (DN[0] > DN[1])
					{
						ShowM("'Data rozpoczęcia spisu' nie może być późniejsza od 'Daty zakończenia spisu'", "Komunikat");
						result = false;
					}
				}
				if (IsEmpty(DN[1]) && !IsEmpty(DN[2]))
				{
					if (DN[0] > DN[2])
					{
						ShowM("'Data rozpoczęcia spisu' nie może być późniejsza od 'Daty dopisania różnic'", "Komunikat");
						result = false;
					}
				}
			}
		}		
	}
}
