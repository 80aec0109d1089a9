/*
 * Runs the MR02S_indek_obcy algorithm, then fills nazwa, id_mg_jmiar, id_sl_vat and pkwiu from the
 * mg_slin row whose id is in id_mg_slin.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
public class MR02S_id_mg_slin : AlgorBase
{
  public void A03()
  {
    // procedure MR02S_id_mg_slin
    //   uses indek_obcy

    RunAlgor("MR02S_indek_obcy", 3);

    TGr = ReadField("id_mg_slin");
    // An empty id skips the lookup and leaves those fields unchanged.
    if (!IsEmpty(TGr[0]))
    {
      SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat, pkwiu, konto FROM mg_slin WHERE id = :id_s ");
      SqlAddParameter("id_s", TGr[0]);
      SqlOpenQuery();
      TSl = ReadSelect();
      // TSl indexes follow the SELECT column order.
      SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1], "id_sl_vat", TSl[2], "pkwiu", TSl[3]);
    }
  }
}
}
