/*
 * Reads the id_mg_slin field and, if it is not empty, copies that mg_slin row's nazwa and
 * id_mg_jmiar into matching fields.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LanraVan
{
  public class PRR07_id_mg_slin : AlgorBase
  {
    public void A03()
    {
      TGr = ReadField(new string[] { "id_mg_slin" });
      if (!IsEmpty(TGr[0]))
      {
        SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ");
        SqlAddParameter("id_s", TGr[0]);
        SqlOpenQuery();
        TS = ReadSelect();
        // TS indexes follow the SELECT column order.
        SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
      }
    }
  }
}
