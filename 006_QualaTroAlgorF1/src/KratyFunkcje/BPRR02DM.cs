/*
 * Lets the user move the selected row to a linked warehouse: A00 reads the row, asks for
 * confirmation, offers a choice list built from SQL, calls kraty.zmien_magazyn, then refreshes
 * both grids.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
/*==========================================================================================*/
namespace QualaTro.Algor.F1.KratyFunkcje
{
		public class BPRR02DM : AlgorBase
	{
		public void A00(){
			T = ReadField(new string[] {"id","id_mg_magazyny", "id_mg_slin","nazwa"});

			if (!IsEmpty(T[0])) {
				k = ShowM("Czy chcesz zmienić magazyn na powiązany dla " + ToString(T[3]) + " ?","Kraty",4,1);
				if (k == 6) {
					sel_com = @"
					  select m.id as v, m.magazyn||' '||coalesce(m.nazwa,'') as k
					  from mg_magazyny m
					  join mg_aslin a on a.id = m.id_mg_aslin
					  join mg_slin s on s.id_mg_aslin = a.id
					  where 1=1 and 2=2 order by k
					";
					// The placeholders become filters that exclude the row's current warehouse and
					// keep only the row's slin.
					sel_com = Replace(sel_com, "1=1", "m.id <> " + SqlId(T[1]));
					sel_com = Replace(sel_com, "2=2", "s.id = " + SqlId(T[2]));

					dynamic magazyn = MyInputBox("ComboBox", "Wybierz dostępny magazyn ", "", sel_com);
					// Cancelling skips both the update and the grid refresh.
					if (magazyn == "Cancel" || IsEmpty(magazyn)) {
						return;
					}

					SqlSetCommand(" SELECT kraty.zmien_magazyn(:_id::bigint, :_magazyn::bigint) ", 0);
					SqlAddParameter("_id", T[0]);
					SqlAddParameterT<long>("_magazyn", magazyn);
					SqlOpenDml();
				}
				// The grids are refreshed even when the question is declined.
				GridRefresh("PRR02D", T[0]);
				GridRefresh("PRR02DDP");
			}
		}

		/// <summary>
		/// "42" yields 42, while non-numeric or null input yields the text null, which makes the
		/// filter match no rows.
		/// </summary>
		private static string SqlId(object value){
			long id;
			return long.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
				? id.ToString(CultureInfo.InvariantCulture)
				: "null";
		}
	}
}
