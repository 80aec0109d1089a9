/*
 * Reads field pdz8 and sets result to whether its first value, looked up in Slownik1, comes back
 * as the same integer.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia {
public class HR04BZ_pdz8 : AlgorBase {
  public void A02() {
    T = ReadField2("pdz8");
    s = DTVRead("Slownik1", this.ToString(T[0]), 2);
    result = this.ToInt(s) == this.ToInt(T[0]);
  }
}
}
