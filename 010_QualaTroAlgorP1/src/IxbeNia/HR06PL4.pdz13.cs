/*
 * Sets result by comparing the first element of field pdz13 with the value DTVRead returns for it
 * from Slownik2.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    using System.Runtime.CompilerServices;
    using QualaTro.Algor;
    using QualaTro.Algor.P1;
    
    public class HR06PL4_pdz13 : AlgorBase
    {
        public void A02()
        {
            this.T = ((object[])(this.ReadField2("pdz13")));
            this.s = this.DTVRead("Slownik2", this.ToString(this.T[0]), 2);
            // Both values go through ToInt first, so they are compared as integers.
            this.result = (((this.ToInt(this.s) == this.ToInt(this.T[0])) ? 1 : 0) != 0);
        }
    }
}
