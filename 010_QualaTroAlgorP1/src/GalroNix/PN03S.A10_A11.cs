/*
 * A10 runs two database functions for a pl_listy row, stamping the row with the current date, time
 * and user between them, then refreshes; A11 sets result false when the row may not be edited.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.GalroNix
{
	public partial class PN03S : AlgorBase
	{
		public void A10() {
			TId = ReadField("id","id_pl_listy");
			SqlSetCommand(" SELECT place.um_bezosob(:idd::bigint) ",0);
			SqlAddParameter("idd",TId[0]);
			SqlOpenDml();
			// Keyed by TId[1] (id_pl_listy), while the function calls use TId[0].
			SqlSetCommand("update pl_listy set d_naliczenia=current_date,g_naliczenia=current_time(0),osoba=(select osoba from iksys.v_users where user_name = current_user) where id=:_id");
			SqlAddParameter("_id",TId[1]);
			SqlOpenDml();
			SqlSetCommand(" SELECT kadry.przepisz_standardy_koszt_zlec(:idd::bigint) ",0);
			SqlAddParameter("idd",TId[0]);
			SqlOpenDml();
			GridRefresh("PN03S",TId[0]);
			RefreshPictureBox("PN03S");
			A03();
			return;
			
			
		}
		public void A11() {
			T = ReadFieldMaster("id");
			// Both columns fall back to false when null, so a missing status or payout date
			// passes.
			SqlSetCommand(" SELECT coalesce(status,false),coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ",0);
			SqlAddParameter("id",T[0]);
			SqlOpenQuery();
			T1 = ReadSelect();
			if (T1[0]) {
				ShowM("Lista zablokowana - nie można poprawiać","Płace");
				result = false;
				return;
			}
			// Only for idfirm "WPK", a past payout date still allows editing if Haslo2 returns
			// true.
			if (T1[1] && idfirm == "WPK") {
				ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło żeby poprawiać wypłatę","Płace");
				b = Haslo2();
				if (!b) {
					result = false;
					return;
				}
			}
			
			return;
			
		}
	}
}
