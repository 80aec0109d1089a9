/*
 * Sets result from a Slownik2 lookup on the first element of field pdz20.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using QualaTro.Algor;

    public class HR06PL4_pdz20 : AlgorBase
    {
        public void A02()
        {

            this.T = (object[])this.ReadField2("pdz20");
            this.s = DTVRead("Slownik2", ToString(this.T[0]), 2);
            // True when the lookup's answer equals that first element, with both compared as
            // integers.
            this.result = (ToInt(this.s) == ToInt(this.T[0]));
            return;
        }
    }

}
