/*
 * A01 calls GridRefresh with "HR11PODC", the same name as this class.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
public class HR11PODC : AlgorBase {


   public void A01() {



GridRefresh("HR11PODC");



  } // A01




}
} // namespace
