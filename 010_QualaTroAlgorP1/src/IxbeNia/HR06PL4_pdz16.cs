/*
 * Sets result when looking up field pdz16's first element in Slownik2 gives back the same number.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz16 : AlgorBase
    {
        public void A02()
        {
            this.T = (object[])this.ReadField2("pdz16");
            
            // The element is passed to the lookup as a string.
            this.s = this.DTVRead("Slownik2", ToString(this.T[0]), 2);

            this.result = 
                (
                ToInt(this.s) == ToInt(this.T[0])
                );
        }
    }
}
