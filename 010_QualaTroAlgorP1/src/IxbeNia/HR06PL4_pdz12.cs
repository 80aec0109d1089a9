/*
 * Sets result by comparing the first value of field pdz12 with what DTVRead returns for it from
 * Slownik2.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz12 : AlgorBase {
		public void A02() {
			T = (object [])ReadField2("pdz12");
			s = DTVRead("Slownik2", ToString(T[0]), 2);
			// Both values pass through ToInt before the equality test.
			result = (ToInt(s) == ToInt(T[0]));
		}
    }
}
