/*
 * Sets result when looking up field pdz15's first element in Slownik2 gives back the same value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz15 : AlgorBase
    {
        public void A02()
        {
            this.T = (object[])this.ReadField2("pdz15");

            this.s = this.DTVRead("Slownik2", ToString(this.T[0]), 2);

            // Both values are compared as integers, not strings.
            this.result = 
                (
                ToInt(this.s) == ToInt(this.T[0])
                );
        }

    }
}
