/*
 * Reads field pdz9 and sets result to whether its first value, looked up in Slownik1, comes back
 * as the same integer.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia {
public class HR04BZ_pdz9 : AlgorBase {
  public void A02() {
    T = ReadField2("pdz9");
    s = DTVRead("Slownik1", this.ToString(T[0]), 2);
    result = this.ToInt(s) == this.ToInt(T[0]);
  }
}
}
