/*
 * Calls sprz_nadruki_opisy_wstaw with the current record's id and the SR01 panel's id, both bound
 * as bigint by name, then refreshes grid SR01NAD.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje {
public class BSR01NADSW : AlgorBase {
  public void A00() {
      T = ReadField("id");
      TMM = ReadFieldPanel("SR01", "id");
    SqlSetCommand (" SELECT sprz_nadruki_opisy_wstaw( :_id::bigint,:_id_mg_sprz::bigint) ");
    SqlAddParameterT<long> ("_id", T[0]);
    SqlAddParameterT<long> ("_id_mg_sprz", TMM[0]);
    SqlOpenDml ();
    GridRefreshMyForm ("SR01NAD");
  }
}
}
