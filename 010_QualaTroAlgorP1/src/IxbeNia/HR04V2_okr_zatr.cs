/*
 * Declares an AlgorBase subclass whose A901 method has an empty body.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia {
public class HR04V2_okr_zatr : AlgorBase {
  public void A901() {
  }
}
}
