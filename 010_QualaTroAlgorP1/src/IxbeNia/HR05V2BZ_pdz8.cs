/*
 * Passes field pdz8's first value to DTVRead on "Slownik"; result is true when the returned value
 * and the original are equal as integers.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05V2BZ_pdz8 : AlgorBase
	{
		public void A02()
		{
			this.T = (object[])ReadField2(new string[] {"pdz8"});
			this.s = 
			DTVRead("Slownik",
			T[0].ToString(), 2);
			this.result = ToInt(s) == ToInt(T[0]);
		}
	}
}
