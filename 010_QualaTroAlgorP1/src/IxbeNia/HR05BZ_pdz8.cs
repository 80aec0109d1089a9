/*
 * Looks up the first pdz8 value in Slownik and sets result when the returned value matches it
 * numerically.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz8 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz8");
            s = DTVRead("Slownik", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
    }
}
