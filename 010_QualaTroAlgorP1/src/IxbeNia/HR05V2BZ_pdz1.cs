/*
 * Checks field pdz1's first value against its Slownik lookup, comparing both as integers.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	using QualaTro.Algor;
	
	  public class HR05V2BZ_pdz1 : AlgorBase
	  {
	      public void A02()
	      {
	          T = ReadField2("pdz1");
	          s = DTVRead("Slownik", ToString(T[0]), 2);
	          result = ToInt(s) == ToInt(T[0]);
	      }
	  }
}
