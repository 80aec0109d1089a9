/*
 * Checks field pdz10 by passing its first value to DTVRead on "Slownik" and storing the comparison
 * outcome in result.
 */
using System.Data.OleDb;
using System.Windows;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz10 : AlgorBase
    {
        public void A02()
        {T = (object[])ReadField2(new[] {"pdz10"});
            s = DTVRead("Slownik",
                                     ToString(T[0]), 2);
            // Both values pass through ToInt, so they are compared as integers.
            result = ToInt(s) == ToInt(T[0]);
         }
    }
}
