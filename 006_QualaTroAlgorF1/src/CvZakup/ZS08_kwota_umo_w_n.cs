/*
 * A03 reads kwota_umo_w_n and kwota_umo_w_v, then saves their + combination as kwota_umo_w.
 */
namespace QualaTro.Algor.F1.CvZakup {
  public class ZS08_kwota_umo_w_n : AlgorBase {
    public void A03() {
      T = (object[])ReadField(new string[] { "kwota_umo_w_n", "kwota_umo_w_v" });
      SaveField("kwota_umo_w", T[0] + T[1]);
    }
  }
}
