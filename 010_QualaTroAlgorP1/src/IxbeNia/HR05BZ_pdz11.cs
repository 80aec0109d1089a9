/*
 * Checks field pdz11 by passing its first value to DTVRead on "Slownik" and storing the comparison
 * outcome in result.
 */
using System.Data.OleDb;
using System.Windows;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz11 : AlgorBase
    {
        public void A02()
        {T = (object[])ReadField2(new[] {"pdz11"});
            s = DTVRead("Slownik",
                                     ToString(T[0]), 2);
            // True only when DTVRead's return and the field value match once converted to
            // integers.
            result = ToInt(s) == ToInt(T[0]);
         }
    }
}
