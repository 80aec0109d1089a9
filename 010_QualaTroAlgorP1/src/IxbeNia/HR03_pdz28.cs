/*
 * Sets result when DTVRead, given Slownik2, 2 and the first element of field pdz28, returns that
 * same element, compared as integers.
 */
using System.Data.OleDb;
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz28: AlgorBase
    {
        public void A02()
        {
            this.T = (dynamic)ReadField2("pdz28");
            this.s = DTVRead(@"Slownik2", ToString(this.T[0]), 2);
            this.result = (ToInt(this.s) == ToInt(this.T[0]));
        }
    }
}
