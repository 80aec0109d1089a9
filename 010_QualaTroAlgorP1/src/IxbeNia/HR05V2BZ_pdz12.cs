/*
 * Validates field pdz12 against its own lookup in Slownik.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz12 : AlgorBase
    {
        public void A02()
        {
            this.T = this.ReadField2(new string[] { "pdz12" });
            this.s = this.DTVRead("Slownik", this.ToString(this.T[0]), 2);
            // Passes only when the lookup result and the field value are equal as integers.
            this.result = (this.ToInt(this.s) == this.ToInt(this.T[0])) ? true : false;
        }
    }
}
