/*
 * Checks the pdz5 field: result is true when the Slownik1 lookup of its first value gives back
 * that same integer.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz5 : AlgorBase
    {
        public void A02()
        {
            T = this.ReadField2("pdz5");
            s = DTVRead("Slownik1", ToString(this.T[0]), 2);
            result = ToInt(s) == ToInt(this.T[0]) ? true : false;
        }
    }
}
