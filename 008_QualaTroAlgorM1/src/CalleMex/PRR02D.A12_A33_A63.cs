/*
 * A12 tags the selected order and its linked spec row with color 12 and refreshes both grids. A33
 * reloads the spec picker for the current order, then runs A63, which shows either local or
 * foreign-currency price columns.
 */
using System;
using System.Globalization;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CalleMex {
public partial class PRR02D:AlgorBase {
	public void A12() {
   TM=ReadFieldMaster("id","icolor");
   T1=ReadField("id_kr_zlec_spec");
   // One batch updates both tables, so no separate call is needed per row.
   SqlSetCommand(@" UPDATE kraty.kr_zlec SET icolor=12 WHERE id=:_id; UPDATE kraty.kr_zlec_spec SET icolor=12 WHERE id=:_id1; ");
   this.SqlAddParameter("_id",TM[0]);
   SqlAddParameterT<long>("_id1",T1[0]);
   SqlOpenDml();
   GridRefresh("PRR02",TM[0]);
   // The spec grid is refreshed only when the order has a linked spec row.
   if (!IsEmpty(T1[0])) {
    GridRefresh("PRR02SPEC",T1[0]);
   }
  }
  public void A33() {
   T=ReadFieldMaster2("id");
   GridSetComboSelect("id_kr_zlec_spec","select id as v, lpkmk||coalesce('  '||nazwa,'') as k from kraty.kr_zlec_spec where id_kr_zlec="+Convert.ToInt64(T[0]).ToString(CultureInfo.InvariantCulture)+" order by lpkmk");
   A63();
  }
  public void A63() {
   IDW=ReadFieldMaster("id_ks_waluta");
   // With no currency set, the local price columns show and the foreign-currency columns are
   // hidden.
   if (IsEmpty(IDW[0])) {
    HideColumn("cena_sprzedazy",false); HideColumn("cena_sprzedazy_wal",true);
	HideColumn("cena_umowa",false); HideColumn("cena_umowa_wal",true);
	return;
   }
   HideColumn("cena_sprzedazy",true); HideColumn("cena_sprzedazy_wal",false);
   HideColumn("cena_umowa",true); HideColumn("cena_umowa_wal",false);
  }
 }
}
