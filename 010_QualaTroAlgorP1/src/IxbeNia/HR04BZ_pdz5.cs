namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04BZ_pdz5 : AlgorBase
	{

		public void A02()
		{
			// Same check as the pdz4 rule, applied to field pdz5 in Slownik1.
			T = ReadField2("pdz5"); //Pozycja słownika
			s = DTVRead("Slownik1", ToString(T[0]), 2); // Wartość kwoty prawego rozdzialu słownika
			result = ToInt(s) == ToInt(T[0]) ? true : false;

		}
	}

}
