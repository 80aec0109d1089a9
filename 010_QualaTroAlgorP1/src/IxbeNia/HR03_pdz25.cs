/*
 * Same check as for "pdz24", but on the first element of field "pdz25".
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz25: AlgorBase
    {
        public void A02()
        {


            T = (Object[])this.ReadField2("pdz25");
            s = DTVRead("Slownik2", this.ToString(T[0]), 2);
            // Both sides go through ToInt, so equal integers give true and anything else gives
            // false.
            result = ((this.ToInt(s) == this.ToInt(this.T[0])) ? 1 : 0) != 0;
        }
    }
}
