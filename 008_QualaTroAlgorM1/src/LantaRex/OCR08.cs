/*
 * A00 moves the grid to its first record, and A01 and A03 show BOC_PACZKA only when id_kr_paczki
 * holds a value.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LantaRex
{
	public class OCR08 : AlgorBase
	{

		public void A00()
		{
			GridFirstRec();
		}

		public void A01()
		{
			T = ReadField("id_kr_paczki");
			if (IsEmpty(T[0]))
			{
				HideButton("BOC_PACZKA", true);
			}
			else
			{
				HideButton("BOC_PACZKA", false);
			}
		}

		public void A03()
		{
			// This repeats A01, giving the same visibility.
			T = ReadField("id_kr_paczki");
			if (IsEmpty(T[0]))
			{
				HideButton("BOC_PACZKA", true);
			}
			else
			{
				HideButton("BOC_PACZKA", false);
			}
		}
	}
}
