/*
 * Repeats the pdz13 check on field pdz14, passing its first element to DTVRead with Slownik2.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    using QualaTro.Algor.P1;
    
    public class HR06PL4_pdz14 : AlgorBase
    {
        public void A02()
        {
            this.T = ((object[])(this.ReadField2("pdz14")));
            this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2);
            // result is true only when both integer forms are equal.
            this.result = (((this.ToInt(this.s) == this.ToInt(this.T[0])) ? 1 : 0) != 0);
        }
    }
}
