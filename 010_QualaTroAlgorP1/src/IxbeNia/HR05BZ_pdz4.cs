/*
 * Validates field pdz4 by looking up its first value in Slownik and comparing integers.
 */
using System;


namespace QualaTro.Algor.P1.IxbeNia
{
    // ************************************************************************
    public class HR05BZ_pdz4 : AlgorBase
    {
        // ************************************************************************

        public void A02()
        {
            T = (Object[])ReadField2("pdz4"); // TABLICA
            s = DTVRead("Slownik", ToString(T[0]), 2);
            // True only when the looked-up value equals T[0] as integers.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
