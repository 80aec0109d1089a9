/*
 * Fills the nazwa and id_mg_jmiar fields from the mg_slin row whose id matches the current
 * id_mg_slin value.
 */
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro {
  public class OCR02SPEC_id_mg_slin : AlgorBase {
    public void A03() {
      TGr = (object[])ReadField("id_mg_slin");
      // When no id is set, the query is skipped and both fields keep their values.
      if (!IsEmpty(TGr[0])) {
        SqlSetCommand(@" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
        SqlAddParameterT<long>("id_s", TGr[0]);
        SqlOpenQuery();
        TSl = (object[])ReadSelect();
        SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1]);
      }
    }
  }
}
