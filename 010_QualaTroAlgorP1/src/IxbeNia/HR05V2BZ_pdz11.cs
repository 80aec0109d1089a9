/*
 * Validates field pdz11 against its own lookup in Slownik.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz11 : AlgorBase
    {
        public void A02()
        {
            this.T = this.ReadField2(new string[] { "pdz11" });
            this.s = this.DTVRead("Slownik", this.ToString(this.T[0]), 2);
            // Passes only when the lookup result and the field value are equal as integers.
            this.result = (this.ToInt(this.s) == this.ToInt(this.T[0])) ? true : false;
        }
    }
}
