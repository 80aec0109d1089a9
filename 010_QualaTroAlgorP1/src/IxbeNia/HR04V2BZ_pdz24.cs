/*
 * Validates field pdz24 by looking its first value up in Slownik1.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz24 : AlgorBase
    {
        public void A02()
        {
            T = (Object[])ReadField2("pdz24");
            s = DTVRead("Slownik1", T[0].ToString(), 2);
            // True only when the lookup and the first value convert to the same integer.
            result = (ToInt(s) == ToInt(T[0])) ? true : false;
        }
    }
}
