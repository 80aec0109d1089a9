/*
 * Applies the pdz13 check to field pdz14, using the same Slownik2 lookup.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz14 : AlgorBase
    {
        public void A02()
        {
            T = (Object[])ReadField2("pdz14");
            s = DTVRead("Slownik2",this.T[0].ToString(),2);
            // Sets result false whenever the looked-up integer differs from the field's own.
            result = (ToInt(s) == ToInt(this.T[0]))?true:false;
        }
    }
}
