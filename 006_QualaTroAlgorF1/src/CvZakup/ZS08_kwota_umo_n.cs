/*
 * A03 reads kwota_umo_n and kwota_umo_v, then saves their + combination as kwota_umo.
 */
namespace QualaTro.Algor.F1.CvZakup {
  public class ZS08_kwota_umo_n : AlgorBase {
    public void A03() {
      T = (object[])ReadField(new string[] { "kwota_umo_n", "kwota_umo_v" });
      SaveField("kwota_umo", T[0] + T[1]);
    }
  }
}
