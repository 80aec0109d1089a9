
/*
 * Two checks, each reading one field, look its first value up in Slownik2 and set result when the
 * returned value equals it as an integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz10 : AlgorBase
	{
		public void A02()
		{
		 T = ReadField2("pdz10");
		 s = DTVRead("Slownik2", ToString(T[0]), 2);
		 result = (ToInt(s) == ToInt(T[0])); 
		}
	}
}

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz1 : AlgorBase 
	{
		public void A02()
		{
		 T = ReadField2("pdz1");
		 s = DTVRead("Slownik2", ToString(T[0]), 2); 
		 // Same check as HR03_pdz10, applied to field pdz1 instead of pdz10.
		 result = (ToInt(s) == ToInt(T[0]));
		}
	}
}
