/*
 * Converts a record's start amount and instalment amount with the database function
 * iksys.kurs_walut_kwota, and flags records with instalments already in archived months. A00 opens
 * the panel. A09 queries once per amount and writes each result back to its form field. A11 sets
 * result to false when the check finds such a row.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	using System;
	using System.Linq;

	public class ZR08RMK : AlgorBase
	{
		public void A00()
		{
			AnyUserPanel("ZR08RMK");
		}
		//\******************************************************************
		public void A09()
		{
			// The array order fixes the indexes used below: T[0] currency id, T[4] start amount,
			// T[5] instalment amount.
			T = ReadField(new string[] { "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs", "kwotaw_start", "kwotaw_rat" });
			SqlSetCommand("SELECT iksys.kurs_walut_kwota(:kwotaw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
			SqlAddParameterT<long>("id", T[0]);
			SqlAddParameterT<DateTime>("data", T[1]);
			SqlAddParameterT<short>("nr_tab", T[2]);
			SqlAddParameterT<decimal>("kurs", T[3]);
			SqlAddParameterT<decimal>("kwotaw", T[4]);
			SqlOpenQuery(0);
			START = ReadSelect(0);
			// The query runs either way, but the field is only written when a currency id is set.
			if (!IsEmpty(T[0])) {
				SaveField("kwota_start", START[0]);
			}
			// Same call as above; only the amount changes, to T[5].
			SqlSetCommand("SELECT iksys.kurs_walut_kwota(:kwotaw::numeric,:nr_tab::numeric,:data::date,:id::int8)");
			SqlAddParameterT<long>("id", T[0]);
			SqlAddParameterT<DateTime>("data", T[1]);
			SqlAddParameterT<short>("nr_tab", T[2]);
			SqlAddParameterT<decimal>("kurs", T[3]);
			SqlAddParameterT<decimal>("kwotaw", T[5]);
			SqlOpenQuery(0);
			RATA = ReadSelect(0);
			if (!IsEmpty(T[0])) {
				SaveField("kwota_rat", RATA[0]);
			}
		}
		//\******************************************************************
		public void A11()
		{
			T = ReadField(new string[] { "id" });
			// The row comparison is lexicographic: (2023,1,12) < (2024,1,1) holds because the
			// years decide first.
			s1 = @"
            	select exists (select 1 from
            			  public.ks_rozlokres_mc  r where id_ks_rozlokres_def=:id and rata <>0 and
            			  (select (r.rok_kal,r.ksiegi,r.mc_kal)<(m.rok_kal,m.ksiegi,m.mc_kal) from iksys.moduly m where m.modul='F1'))
            		";
			SqlSetCommand(s1);
			SqlAddParameterT<long>("id", T[0]);
			SqlOpenQuery(0);
			T2 = ReadSelect(0);
			if (T2[0]) {
				ShowM("Ta pozycja była już rozliczana w miesiącach archiwalnych", "Komunikat", 0, 2);
				result = false;
			}
		}
		//\******************************************************************
	}
}
