/*
 * Adds the packages in st to a pallet through kraty.palety_ocynkownia, then runs its 'waga' mode,
 * and afterwards updates the PRR06SPECAN and PRR06SPECADN grids.
 */
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR06SPECAN3 : AlgorBase
	{
		public void A00()
		{
			c = ",";
			T = ReadField("id_kr_paczki");
			T1 = ReadFieldMaster("id");
			T2 = ReadFieldPanel("PRR06SPECADN","lporz");
			_lporz = 1;
			st = GridSelRow();

			// With no grid selection, the first id_kr_paczki field value is used.
			if (IsEmpty(st))
			{
				st = ToString(T[0]);
			};

			if (!IsEmpty(st)) {
				// A non-empty lporz asks the question; answer 6 keeps that number, anything else
				// sends NULL.
				if(!IsEmpty(T2[0]))
				{
					k = ShowM("Czy dopakować do paletty numer "+ToString(T2[0])+"? ","Kraty",4,1);
					if (k == 6)
					{
						T2 = ReadFieldPanel("PRR06SPECADN", "lporz");
						_lporz = T2[0];
					} else {
						_lporz = NULL;
					};
				};

	            SqlSetCommand("SELECT kraty.palety_ocynkownia('insert_palette'::text,(select id from kraty.kr_wysylki_kontr where id_kr_wysylki=:id_kr_wysylki::bigint limit 1)::bigint,:id_kr_wysylki::bigint, :id_kr_paczki::text, :lporz::integer)");
	            SqlAddParameter("id_kr_wysylki", T1[0]);
		      SqlAddParameter("id_kr_paczki", st);
		      SqlAddParameterT<short>("lporz", _lporz);
		      SqlOpenDml();

	            SqlSetCommand("SELECT kraty.palety_ocynkownia('waga'::text,(select id from kraty.kr_wysylki_kontr where id_kr_wysylki=:id_kr_wysylki::bigint limit 1)::bigint,:id_kr_wysylki::bigint, :id_kr_paczki::text, null::integer)");
	            SqlAddParameter("id_kr_wysylki", T1[0]);
		      SqlAddParameter("id_kr_paczki", st);
		      SqlOpenDml();

		      // st may hold comma-separated ids; this returns those found in
		      // kraty.wysylki_palety_spec as one list, or '0' when none match.
		      ss = "select coalesce(comma_concat(id_kr_paczki::text),'0') from kraty.wysylki_palety_spec where id_kr_paczki::text in (select trim(x) from unnest(string_to_array(:id_kr_paczki::text, ',')) x)";

	            SqlSetCommand(ss);
		      SqlAddParameter("id_kr_paczki", st);
		      SqlOpenQuery();
		      IDY = ReadSelect(0);
		      
		      nameT = SplitToTabl(IDY[0],c);
			
			// With text in the find box the find step is rerun instead of deleting the rows
			// directly.
			if (!IsEmpty(GetToolStripValue("PRR06SPECAN","PRR06SPECAN_find")))
			{
				RunAlgor("PRR06SPECAN_find", 5);
			} else {
				GridDeleteRek("PRR06SPECAN",nameT);
			};

			GridRefresh("PRR06SPECADN");
		}
		
		PanelFocus("PRR06SPECAN");
		RunAlgor("PRR06SPECAN",40);
		}
	}
}
