/*
 * Same check as pdz4, applied to field pdz5: its first value is looked up in Slownik.
 */
using System;


namespace QualaTro.Algor.P1.IxbeNia
{
    // ************************************************************************
    public class HR05BZ_pdz5 : AlgorBase
    {
        // ************************************************************************

        public void A02()
        {
            T = (Object[])ReadField2("pdz5"); // TABLICA
            s = DTVRead("Slownik", ToString(T[0]), 2);
            // Only T[0] is used; the result is false on any integer mismatch.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
