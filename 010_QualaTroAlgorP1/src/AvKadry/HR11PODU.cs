/*
 * A01 calls GridRefresh with "HR11PODU", the same name as this class.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
public class HR11PODU : AlgorBase {


   public void A01() {



GridRefresh("HR11PODU");



  } // A01




}
} // namespace
