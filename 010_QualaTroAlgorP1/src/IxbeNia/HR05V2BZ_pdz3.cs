/*
 * Sets result when the first value of field pdz3 equals what DTVRead returns for it.
 */
using System.Dynamic;
using QualaTro;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05V2BZ_pdz3 : AlgorBase
	{
		public void A02()
		{
			
			T = (object[])ReadField2(new string[]{"pdz3"});
			s = (DTVRead("Slownik",ToString(T[0]),2));
			// Both sides are compared as integers.
			result = (((true)&&((ToInt(s)==ToInt(T[0]))))?1:0)!=0;
		}
	}
}
