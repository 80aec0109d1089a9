
/*
 * Hides the BOC_PACZKA button when the current id_kr_paczki field is empty and shows it otherwise;
 * A01 and A03 behave identically.
 */
namespace QualaTro.Algor.M1.LantaRex {
	public class OCR07SPEC : AlgorBase
	{
		public void A01()
		{
			T = ReadField("id_kr_paczki");

			if ( IsEmpty(T[0]) )
			{
				HideButton("BOC_PACZKA", true );
				return;
			}

			HideButton("BOC_PACZKA", false );
		}
		
		public void A03()
		{
			T = ReadField("id_kr_paczki");

			if ( IsEmpty(T[0]) )
			{
				HideButton("BOC_PACZKA", true );
				return;
			}
			HideButton("BOC_PACZKA", false );
		}
	}
}
