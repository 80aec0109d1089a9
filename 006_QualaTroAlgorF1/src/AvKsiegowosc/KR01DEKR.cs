/*
 * Reads the master row's debit account, credit account and currency, shows the five currency
 * columns only when a currency is set, then calls an SQL function with one account and refreshes
 * the grid and counters.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.AvKsiegowosc {
  public class KR01DEKR : AlgorBase {
    public void A01() {
      T = ReadFieldMaster("konto_wn","konto_ma","id_ks_waluta");
      if(IsEmpty(T[2])) {
        HideColumn("id_ks_waluta", true);
        HideColumn("data_kurs", true);
        HideColumn("nr_tabeli", true);
        HideColumn("kurs", true);
        HideColumn("kwotaw", true);
      } else {
        HideColumn("id_ks_waluta", false);
        HideColumn("data_kurs", false);
        HideColumn("nr_tabeli", false);
        HideColumn("kurs", false);
        HideColumn("kwotaw", false);
      }
      konto = "";
      // The debit account wins; the credit account is used only when the debit one is empty.
      if(!IsEmpty(T[0]))
        konto = T[0];
      else
        konto = T[1];
      SqlSetCommand(" select iksys.stan_transakcji2(:_kont::text)", 0);
      SqlAddParameter("_kont", konto);
      SqlOpenDml();
      GridRefresh("KR01DEKR");
      RefreshCounters();
    }
  }
}
