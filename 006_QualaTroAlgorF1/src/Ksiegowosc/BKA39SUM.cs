/*
 * Calls the database function public.wpx_umowa_sum with the current record's rok_umowy and id
 * values, then refreshes two grids keyed by that id.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKA39SUM : AlgorBase {
    public void A00() {
      T = ReadField("rok_umowy", "id");
      SqlSetCommand(" select public.wpx_umowa_sum( :_rok_umowy::smallint, :_id_wpx_umowy::bigint )",0);
      SqlAddParameterT<short>("_rok_umowy", T[0]);
      SqlAddParameterT<long>("_id_wpx_umowy", T[1]);
      SqlOpenQuery();
      // The grids refresh only after SqlOpenQuery has run the function, so they reload any rows it
      // changed.
      GridRefresh("KA39", T[1]);
      GridRefresh("KA39KROPKI", T[1]);
    }
  } //BKA39SUM
} //namespace
