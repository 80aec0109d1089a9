/*
 * Sets result true when field pdz14's first element equals its own Slownik1 lookup, both compared
 * as integers.
 */
using System.Data.SqlClient;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia 
{
	public class HR04V2BZ_pdz14 : AlgorBase
	{

		public void A02()
		{
			T = (object[])ReadField2("pdz14"); /* pdz14 */
			s = DTVRead("Slownik1", T[0].ToString(), 2);
			result = ( ToInt( s ) == ToInt( T[0] ));

		}

	}
}
