/*
 * Same check as for pdz2, applied to field pdz20 against the "Slownik" lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05BZ_pdz20 : AlgorBase
	{
		public void A02()
		{
			T = ReadField2(new string[] { "pdz20" });
			s = DTVRead("Slownik", ToString(T[0]), 2);
			result = ToInt(s) == ToInt(T[0]);
		}
	}
}
