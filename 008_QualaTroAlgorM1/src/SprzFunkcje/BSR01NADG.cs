/*
 * Sends the id read from the SR01 panel to the database function sprz_nadruki_add, then refreshes
 * grid SR01NAD so it shows the result.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje {
public class BSR01NADG : AlgorBase {
  public void A00() {
      TMM = ReadFieldPanel("SR01", "id");
    SqlSetCommand (" SELECT sprz_nadruki_add(:_id_mg_sprz::bigint) ");
    SqlAddParameterT<long> ("_id_mg_sprz", TMM[0]);
    SqlOpenDml ();
    GridRefreshMyForm ("SR01NAD");
  }
}
}
