/*
 * Validates field pdz13 by looking its first value up in Slownik2.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz13 : AlgorBase
    {
        public void A02()
        {
            T = (Object[])ReadField2("pdz13");
            s = DTVRead("Slownik2",this.T[0].ToString(),2);
            // Passes only when the lookup and the field value convert to equal integers.
            result = (ToInt(s) == ToInt(this.T[0]))?true:false;
        }
    }
}
