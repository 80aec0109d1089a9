/*
 * Sets result to whether DTVRead on Slownik2, keyed by the first pdz21 value, returns that same
 * integer.
 */
using System.Linq.Expressions;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz21 : QualaTro.Algor.AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz21");

            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
