/*
 * Reads the "pdz26" field as an object array and tests whether Slownik1 maps its first element
 * back to itself.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    /// <summary>
    /// HR04BZ_pdz26 - Czy instrukcja warunkowa.
    /// </summary>
    public class HR04BZ_pdz26 : AlgorBase {
        public void A02() {
            this.T = (object[])this.ReadField2("pdz26");
            this.s = this.DTVRead("Slownik1", this.ToString(this.T[0]), 2);
            // ToInt on both values makes this an integer comparison.
            this.result = this.ToInt(this.s) == this.ToInt(this.T[0]);
        }
    } // HR04BZ_pdz26
}
