/*
 * Sets result by comparing the first value of field pdz11 with what DTVRead returns for it from
 * Slownik2.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz11 : AlgorBase {
		public void A02() {
			T = (object [])ReadField2("pdz11");
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// Both values pass through ToInt before the equality test.
			result = (ToInt(s) == ToInt(T[0]));
		}
    }
}
