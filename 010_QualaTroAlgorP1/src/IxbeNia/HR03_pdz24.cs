/*
 * Checks the first element of field "pdz24" against what DTVRead returns for it from "Slownik2".
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz24: AlgorBase
    {
        public void A02()
        {


            T = (Object[])this.ReadField2("pdz24");
            s = DTVRead("Slownik2", this.ToString(T[0]), 2);
            // Both sides go through ToInt, so the check is true only when the two integers are
            // equal.
            result = ((this.ToInt(s) == this.ToInt(this.T[0])) ? 1 : 0) != 0;
        }
    }
}
