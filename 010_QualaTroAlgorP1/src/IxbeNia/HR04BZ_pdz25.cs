/*
 * Looks up the first element of the "pdz25" array in Slownik1 and checks that the lookup returns
 * that same element.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    /// <summary>
    /// HR04BZ_pdz25 - Czy instrukcja warunkowa.
    /// </summary>
    public class HR04BZ_pdz25 : AlgorBase {
        public void A02() {
            this.T = (object[])this.ReadField2("pdz25");
            this.s = this.DTVRead("Slownik1", this.ToString(this.T[0]), 2);
            // Both sides pass through ToInt, so they are compared as integers.
            this.result = this.ToInt(this.s) == this.ToInt(this.T[0]);
        }
    } // HR04BZ_pdz25
}
