/*
 * Posts the current compensation record to the books. It stops when there are no rows, when the
 * row-lock check returns another user, or when the record is already posted. Otherwise it asks for
 * confirmation and a document symbol, runs a database posting function, and refreshes the grid and
 * counters.
 */
namespace QualaTro.Algor.F1.Finanse
{
	public class BFR03Z : AlgorBase
	{
		public new void A00()
		{
			il = base.RecCount();
			if (il > 0)
			{
				_ksiegi = ksiegi;
				user = IsRowLocked();
				if (!IsEmpty(user))
				{
					ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
					return;
				}
				T = (object[])ReadField(new string[]
				{
					"id",
					"ksi"
				});
				if (T[1])
				{
					ShowM("Kompensata jest już zaksięgowana", "Finanse", 0, 0);
					return;
				}
				k = ShowM("Czy wykonać księgowanie kompensaty ?", "Finanse", 4, 1);
				// Only a result of 6 continues; any other answer ends without posting.
				if (k == 6)
				{
					_idkom = T[0];
					x = "";
					// Symbol list is filtered by rok and ksiegi, while the posting call passes
					// rokKal and mcKal.
					sel_sd = "  select distinct on (sd) sd as v, sd||' '||coalesce(opis,'') as k\r\n            \t\t\t\t\t from sl_sd\r\n            \t\t\t\t\t where where_oddzial(oddzial::text,':oddzial'::text) and typ_velsavik ~'D' and rok=" + rok + " and ksiegi=" + ksiegi + "\r\n            \t\t\t\t\t order by v";
					x = MyInputBox("ComboBox", "Wprowadź symbol dowodu:", x, sel_sd);
					// Cancel or an empty symbol ends before any database change.
					if (x == "Cancel" || IsEmpty(x))
					{
						return;
					}
					base.SqlSetCommand(" SELECT iksys.ks_kompensaty_dek(:_idkom::int8,:sd::varchar,:_rok::int2,:_mc::int2,:_ksiegi ::int2) ", 0);
					SqlAddParameterT<long>("_idkom", _idkom);
					base.SqlAddParameter<short>("_rok", rokKal);
					base.SqlAddParameter<short>("_mc", mcKal);
					SqlAddParameter("_ksiegi", _ksiegi);
					SqlAddParameter("sd", x);
					base.SqlOpenDml();
					ShowM("Księgowanie zakończone", "Finanse", 0, 0);
					// Refresh the grid positioned on the posted record's id.
					GridRefresh("FR03", _idkom);
					base.RefreshCounters("FR03");
				}
			}
		}
	}
}
