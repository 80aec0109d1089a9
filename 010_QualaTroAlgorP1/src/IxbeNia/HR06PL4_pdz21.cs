/*
 * Sets result from a Slownik2 lookup on the first element of field pdz21.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using QualaTro.Algor;

    public class HR06PL4_pdz21 : AlgorBase
    {
        public void A02()
        {

            this.T = (object[])this.ReadField2("pdz21");
            this.s = DTVRead("Slownik2", ToString(this.T[0]), 2);
            // True when the lookup's answer equals the first element, with both compared as
            // integers.
            this.result = (ToInt(this.s) == ToInt(this.T[0]));
            return;
        }
    }

}
