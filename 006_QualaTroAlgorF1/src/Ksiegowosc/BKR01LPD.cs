/*
 * Assigns journal numbers to records: picks a source table from the panel, asks for confirmation,
 * then calls a database numbering function once per selected id and refreshes the grid after each
 * call.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc {
  public class BKR01LPD : AlgorBase {
    public void A00() {
      panel = PanelName();

      // Any other panel name leaves tab unchanged here.
      if (panel == "KR01") tab = "ks_velsavik";
      else if (panel == "KR02" || panel == "ZAR01") tab = "ks_faz";
      else if (panel == "SR01") tab = "mg_sprzedaz";
      else if (panel == "KR04RAP") tab = "ks_kasa_poz";
      else if (panel == "KR05RAP") tab = "ks_bank_poz";

      R = (object[]) ReadField("id", "rok_kal", "mc_kal", "ksiegi");
      // Without a current record id nothing is numbered.
      if (IsEmpty(R[0])) return;

      k = ShowM("Czy nadać numer dziennika", "Komunikat", 4, 1);
      // Only reply code 6 continues.
      if (k != 6) return;

      st = GridSelRow();
      // With no grid selection, only the current record's id is numbered.
      if (IsEmpty(st)) st = ToString(R[0]);
      
      c = ",";
      x = 0;
      y = 0;

      // For example, "12,15" gives two ids.
      TI = SplitToTabl(st, c);

      foreach (var ID in TI) {
        // Year, month and ledger come from the current record for every id.
        SqlSetCommand(" SELECT modulf1.dziennik_velsavik_nr0(:r::smallint, :m::smallint, false::boolean, null::text,:k::smallint, :_tab::text,:_id::bigint);");
        SqlAddParameter("r"  , R[1]);
        SqlAddParameter("m"  , R[2]);
        SqlAddParameter("k"  , R[3]);
        SqlAddParameter("_tab" , tab);
        SqlAddParameterT<long>("_id" , ID);
        SqlOpenQuery();
        T = (object[]) ReadSelect();
        GridRefresh(panel, ToInt(ID));
      }
    }
  }
}
