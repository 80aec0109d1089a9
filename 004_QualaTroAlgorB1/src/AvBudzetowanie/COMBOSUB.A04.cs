/*
 * When the column's descriptor holds "B:", reads its analytic's source table and filter from
 * sl_anal and hands the generated select text to the grid as the combo source.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public partial class COMBOSUB : AlgorBase
	{


		public void A04()
		{
			if (IsSub)
			{
				if (Contains(DTVRead(WK_keyT, my_sub, 5), "B:"))
				{
					analit = DTVRead(WK_keyT, my_sub, 5);
					// The query returns SQL text rather than data: each row builds a select of
					// value, key and description from _from and _where.
					s10 = "\r\n                            select ' select '||field||' as v, '||field||' as k, '||coalesce(field_opis,'')||' as o  from '||_from||' where '||_where||' order by '||field\r\n                            from sl_anal\r\n                            where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2 and _from is not null and _where is not null\r\n                           ";
					SqlSetCommand(s10);
					SqlAddParameter("analit", analit);
					SqlAddParameterT<short>("rok", Wersja_RK[1]);
					SqlAddParameterT<short>("ksiegi", Wersja_RK[2]);
					SqlAddParameter("my_modul", my_modul);
					SqlAddParameter("wersja", Wersja_RK[0]);
					SqlOpenQuery(12, null);
					TSe = (object[])ReadSelect(12);
					// Only the first generated statement is used; with no matching row the combo
					// stays unchanged.
					if (TSe != null && TSe.Length > 0)
					{
						s_combo = TSe[0];
						GridSetComboSelect(Substring(my_sub, 1), s_combo);
					}
				}
			}
		}
	}
}
