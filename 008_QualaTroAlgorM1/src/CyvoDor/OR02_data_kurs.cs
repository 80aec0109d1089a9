/*
 * When the rate date differs from its stored value, the saved rate and table number are reset to
 * zero.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR02_data_kurs : AlgorBase
  {
    public void A02()
    {
      T = ReadField("id_ks_waluta", "data_kurs");
      K = ReadFieldOld("id_ks_waluta", "data_kurs");
      // Index 1 is data_kurs, so a change to the currency id alone resets nothing.
      if (!Equals(T[1], K[1]))
      {
        SaveField("kurs", 0d, "nr_tabeli", 0d);
      }
    }
  }
}
