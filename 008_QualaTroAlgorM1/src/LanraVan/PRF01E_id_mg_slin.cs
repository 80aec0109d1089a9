/*
 * Copies id_mg_jmiar from the mg_slin row whose id matches the id_mg_slin field into the
 * id_mg_jmiar field, doing nothing when that id is empty.
 */
namespace QualaTro.Algor.M1.LanraVan
{
  public class PRF01E_id_mg_slin : AlgorBase
  {
    public void A03()
    {
      TGr = (object[])ReadField("id_mg_slin");

      if (!IsEmpty(TGr[0]))
      {
        SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
        SqlAddParameter("id_s", TGr[0]);
        SqlOpenQuery();

        TS = (object[])ReadSelect();

        // TS[1] is id_mg_jmiar because it is the second column in the SELECT list.
        SaveField("id_mg_jmiar", TS[1]);
      }
    }
  }
}
