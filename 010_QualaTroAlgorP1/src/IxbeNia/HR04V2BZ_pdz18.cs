/*
 * Sets result true when the first value of field pdz18 and its Slownik1 lookup are equal as
 * integers.
 */
namespace QualaTro.Algor.P1.IxbeNia {
  using System.Data.SqlClient;
  public class HR04V2BZ_pdz18: QualaTro.Algor.AlgorBase {
    public void A02() {
      T = ((object[])( ReadField2("pdz18")));
      s = DTVRead("Slownik1", ToString(T[0]), 2);
      result = ( ToInt(s) == ToInt(T[0]) ) ? true : false;
    }
  }
}
