/*
 * Checks field pdz10 by passing its first value and Slownik2 to DTVRead.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz10 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz10" });

            s = DTVRead("Slownik2",
                ToString(T[0]), 2);


            // True when the returned value and the field match after ToInt conversion.
            result = (
                ToInt(s) == ToInt(T[0]));
        }

        public HR06PL4_pdz10()
        {        }
    }
}
