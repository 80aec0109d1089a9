/*
 * Checks the pdz6 field the same way: result is true when the Slownik1 lookup of its first value
 * gives back that integer.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz6 : AlgorBase
    {
        public void A02()
        {
            T = this.ReadField2("pdz6");
            s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            result = ToInt(s) == ToInt(this.T[0]) ? true : false;
        }
    }
}
