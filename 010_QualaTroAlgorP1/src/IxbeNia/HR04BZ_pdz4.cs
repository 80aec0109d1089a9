namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR04BZ_pdz4 : AlgorBase
	{

		public void A02()
		{
			// Looks up the form field's value as the dictionary key, then checks that column 2
			// holds the same number.
			T = ReadField2("pdz4"); //Pozycja słownika
			s = DTVRead("Slownik1", ToString(T[0]), 2); // Wartość kwoty prawego rozdzialu słownika
			result = ToInt(s) == ToInt(T[0]) ? true : false;

		}
	}
}
