/*
 * Sets result true only when the Slownik2 lookup for pdz27's first element converts to the same
 * integer as that element.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR06PL4_pdz27 : AlgorBase
    {
        public void A02() {
        this.T = (object[])ReadField2("pdz27");
        this.s = DTVRead("Slownik2", ToString(this.T[0]), 2);
        this.result = (ToInt(this.s) == ToInt(this.T[0])) ? true : false;
        }
    }
}
