/*
 * When the current id is not empty, runs ocynk.oferta_zatwierdz on it through SqlOpenQuery, then
 * refreshes grid OCR01.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
  public class BOCR01Z : AlgorBase
  {
    public void A00()
    {
      T = (object[])ReadField("id");
      if (!IsEmpty(T[0]))
      {
        SqlSetCommand(@" SELECT ocynk.oferta_zatwierdz(:_id_oc_oferta :: bigint)", 0);
        SqlAddParameterT<long>("_id_oc_oferta", T[0]);
        SqlOpenQuery();
        GridRefresh("OCR01");
      }
    }
  }
}
