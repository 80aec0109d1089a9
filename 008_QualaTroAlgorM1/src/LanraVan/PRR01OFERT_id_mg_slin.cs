/*
 * Reads the id_mg_slin field, looks up that mg_slin row, and saves its nazwa and id_mg_jmiar into
 * fields.
 */
namespace QualaTro.Algor.M1.LanraVan {
  public class PRR01OFERT_id_mg_slin : AlgorBase {
  public void A03() {
    TGr = ReadField("id_mg_slin");
    // With an empty id, no query runs and both fields keep their values.
    if (!IsEmpty(TGr[0])) {
      SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
      SqlAddParameter("id_s", TGr[0]);
      SqlOpenQuery(0);
      TS = ReadSelect(0);
      SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
    }
  }
  }
}
