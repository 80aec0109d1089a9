/*
 * Same check as HR04BZ_pdz21, but for field pdz22 against the same Slownik1 lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia {
  public class HR04BZ_pdz22 : QualaTro.Algor.AlgorBase {
    ///<summary>
    ///Tworzy instację klasy HR04BZ_pdz22
    ///</summary>
    public HR04BZ_pdz22() {
    }


    public void A02() {
      this.T = this.ReadField2(new string[]{"pdz22"});
      this.s = this.DTVRead("Slownik1", ToString(this.T[0]), 2);
      // The lookup result and the field value are compared as integers, not as strings.
      result = (bool) (ToInt(s)==ToInt(this.T[0]));
    }

  }

}
