/*
 * Sets result to whether the Slownik1 value looked up by field pdz13's first element equals that
 * element, both compared as integers.
 */
using System.Data.SqlClient;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia 
{
    public class HR04V2BZ_pdz13 : AlgorBase
    {

        public void A02()
        {
            T = (object[])ReadField2("pdz13"); /* pdz13 */
            s = DTVRead("Slownik1", T[0].ToString(), 2);
            result = ( ToInt( s ) == ToInt( T[0] ));

        }

    }
}
