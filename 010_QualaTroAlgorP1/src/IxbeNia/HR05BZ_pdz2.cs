/*
 * Sets result true when the "Slownik" lookup of field pdz2 matches that field as an integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05BZ_pdz2 : AlgorBase
	{
		public void A02()
		{
			T = ReadField2(new string[] { "pdz2" });
			s = DTVRead("Slownik", ToString(T[0]), 2);
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
