/*
 * Reads the current id field and, when it is not empty, passes it as bigint to
 * ocynk.oferta_anuluj, then refreshes grid OCR01.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
  public class BOCR01A : AlgorBase
  {
    public void A00()
    {
      T = (object[])ReadField("id");
      if (!IsEmpty(T[0]))
      {
        SqlSetCommand(@" SELECT ocynk.oferta_anuluj(:_id_oc_oferta :: bigint)", 0);
        SqlAddParameterT<long>("_id_oc_oferta", T[0]);
        SqlOpenDml();
        GridRefresh("OCR01");
      }
    }
  }
}
