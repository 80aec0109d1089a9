/*
 * Sets result to whether the Slownik2 lookup keyed by the first pdz20 value returns that same
 * integer.
 */
using System.Linq.Expressions;

namespace QualaTro.Algor.P1.IxbeNia
{
public class HR03_pdz20: QualaTro.Algor.AlgorBase
   {
        public void A02()
        {
            T = ReadField2("pdz20");

            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
 }
}
