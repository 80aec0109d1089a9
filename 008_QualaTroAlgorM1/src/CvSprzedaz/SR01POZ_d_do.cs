/*
 * When both d_od and d_do are filled, asks the database function mg.il_mc for that date range and
 * saves its result to il_mc.
 */
namespace QualaTro.Algor.M1.CvSprzedaz {
	using Microsoft.CSharp.RuntimeBinder;
  public class SR01POZ_d_do : AlgorBase {
    public void A03() {
      TGr = this.ReadField("d_od", "d_do");
      if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1])) {
        SqlSetCommand(" SELECT mg.il_mc(:_d_od::date,:_d_do::date) ");
        SqlAddParameter("_d_od", TGr[0]);
        SqlAddParameter("_d_do", TGr[1]);
        SqlOpenQuery();
        IlMc = ReadSelect();
        // Only the first selected value is saved.
        SaveField("il_mc", IlMc[0]);
      }
    }
  }
}
