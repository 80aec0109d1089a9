/*
 * Builds and runs the package-list query for this report: A90 picks a source function by wersja,
 * optionally adds a filter condition from WarSelekt, binds five parameters and opens the query.
 */
#pragma warning disable 0168, 1591
namespace QualaTro.Report.M1.TelnoLin
{
	public partial class LISTYPACZEK : global::QualaTro.Algor.ReportBase
	{
		public void A90()
		{
			// Version "W" reads kraty.listy_paczek_w, and every other value, including empty,
			// reads kraty.listy_paczek. Both texts join each row to a count of rows sharing its
			// zlecenie.
			if ((wersja == "W"))
			{
				s1 = @"	SELECT *
			FROM kraty.listy_paczek_w(  :_wersja::text, :_data::date, :_grupa::integer, :_nip::text, :_nr_zlecenia::text ) x
 										    (druk text, zlecenie text, paczka text, podpaczka text, krata text, opis_dod text, opis text, opis2 text, grupid text)
			LEFT JOIN ( SELECT count(*)::integer, max(zlecenie) as nr_zlecenie
						  FROM kraty.listy_paczek_w(  :_wersja::text, :_data::date, :_grupa::integer, :_nip::text, :_nr_zlecenia::text ) x
												 (druk text, zlecenie text, paczka text, podpaczka text, krata text, opis_dod text, opis text, opis2 text, grupid text)
						  GROUP BY zlecenie ) z ON z.nr_zlecenie = zlecenie
			WHERE TRUE
			";
				SqlSetCommand(s1);
			}
			else
			{
				s1 = @"	SELECT *
			FROM kraty.listy_paczek( :_wersja::text, :_data::date, :_grupa::integer, :_nip::text, :_nr_zlecenia::text ) x
 										    (druk text, zlecenie text, paczka text, podpaczka text, krata text, opis_dod text, opis text, opis2 text, grupid text)
			LEFT JOIN ( SELECT count(*)::integer, max(zlecenie) as nr_zlecenie
						  FROM kraty.listy_paczek( :_wersja::text, :_data::date, :_grupa::integer, :_nip::text, :_nr_zlecenia::text ) x
												 (druk text, zlecenie text, paczka text, podpaczka text, krata text, opis_dod text, opis text, opis2 text, grupid text)
						  GROUP BY zlecenie ) z ON z.nr_zlecenie = zlecenie
			WHERE TRUE
			";
				SqlSetCommand(s1);
			}
			// The filter is spliced into the text rather than bound. Replace turns "WHERE TRUE"
			// into "WHERE krata = 'A' AND TRUE" for WarSelekt "krata = 'A'", which works because
			// each text holds exactly one WHERE.
			if ((WarSelekt != ""))
			{
				s1 = s1.Replace("WHERE", (("WHERE " + WarSelekt) + " AND "));
				SqlSetCommand(s1);
			}
			// Parameters are bound after the final command text is set, and each named placeholder
			// appears twice in the SQL.
			SqlAddParameterT<string>("_wersja", wersja);
			SqlAddParameterT<System.DateTime>("_data", data);
			SqlAddParameterT<short>("_grupa", grupa);
			SqlAddParameterT<string>("_nip", nip);
			SqlAddParameterT<string>("_nr_zlecenia", nr_zlec);
			SqlOpenQuery();
		}
	}
}
#pragma warning restore 0168, 1591
