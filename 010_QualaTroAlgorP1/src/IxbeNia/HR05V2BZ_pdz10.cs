/*
 * Runs the same integer comparison as the pdz1 class on field pdz10's first value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	using QualaTro.Algor;
	
	  public class HR05V2BZ_pdz10 : AlgorBase
	  {
	      public void A02()
	      {
	          T = ReadField2("pdz10");
	          s = DTVRead("Slownik", ToString(T[0]), 2);
	          result = ToInt(s) == ToInt(T[0]);
	      }
	  }
}
