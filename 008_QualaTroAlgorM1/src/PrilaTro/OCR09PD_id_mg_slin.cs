/*
 * Fills fields nazwa and id_mg_jmiar from the mg_slin row whose id is held in field id_mg_slin.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.PrilaTro
{
  public class OCR09PD_id_mg_slin : AlgorBase
  {
    #region Publiczne

    public void A03()
    {
      TGr = ReadField("id_mg_slin");
      // An empty id skips the query, leaving both fields unchanged.
      if (!IsEmpty(TGr[0]))
      {
        SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ", 0);
        SqlAddParameterT<long>("id_s", TGr[0]);
        SqlOpenQuery(0, null);
        TSl = ReadSelect(0);
        SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1]);
      }
    }

    #endregion
  }
}
