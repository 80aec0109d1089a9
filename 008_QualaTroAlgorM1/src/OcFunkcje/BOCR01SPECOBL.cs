/*
 * When the current id is not empty, runs ocynk.kalkulacja on it as bigint, then refreshes grid
 * OCR01SPEC and its counters.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
  public class BOCR01SPECOBL : AlgorBase
  {
    public void A00()
    {
      T = (object[])ReadField("id");
      if (!IsEmpty(T[0]))
      {
        SqlSetCommand("SELECT ocynk.kalkulacja( :_id_oc_oferta_spec :: bigint )", 0);
        SqlAddParameterT<long>("_id_oc_oferta_spec", T[0]);
        SqlOpenDml();
        GridRefresh("OCR01SPEC");
        RefreshCounters("OCR01SPEC");
      }
    }
  }
}
