/*
 * Same check as for pdz28 but on field pdz29: result holds whether DTVRead's Slownik2 value
 * matches the field's first element as integers.
 */
using System.Data.OleDb;
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz29: AlgorBase
    {
        public void A02()
        {
            this.T = (dynamic)ReadField2("pdz29");
            this.s = DTVRead(@"Slownik2", ToString(this.T[0]), 2);
            this.result = (ToInt(this.s) == ToInt(this.T[0]));
        }
    }
}
