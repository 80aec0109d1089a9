/*
 * A03 reads kwota_fak_n and kwota_fak_v, then saves their + combination as kwota_fak.
 */
namespace QualaTro.Algor.F1.CvZakup {
  public class ZS08_kwota_fak_v : AlgorBase {
    public void A03() {
      T = (object[])ReadField(new string[] { "kwota_fak_n", "kwota_fak_v" });
      SaveField("kwota_fak", T[0] + T[1]);
    }
  }
}
