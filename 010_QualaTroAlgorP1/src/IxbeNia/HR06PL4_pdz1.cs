/*
 * Checks field pdz1 by passing its first value and Slownik2 to DTVRead.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz1 : AlgorBase
    {

        public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz1" });

            s = DTVRead("Slownik2",
                ToString(T[0]), 2);


            // Both sides are compared after ToInt conversion, not as strings.
            result = (
                ToInt(s) == ToInt(T[0]));
        }

        public HR06PL4_pdz1()
        {        }

    }
}
