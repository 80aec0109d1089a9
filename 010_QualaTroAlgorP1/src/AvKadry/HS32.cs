/*
 * Rejects changes to HS32 records in archived months by comparing the record's year and month with
 * the P1 calendar month in iksys.moduly; when the record is earlier, it shows a message and sets
 * result to false. A09 checks fields by rodzaj, and A18 opens the KS_KONTRAKTBC panel while
 * editing.
 */
namespace QualaTro.Algor.P1.AvKadry
{
	public class HS32 : AlgorBase
	{
		public void A01()
		{
			RefreshCounters("HS32");
		}
		public void A04()
		{
			T = ReadFieldMaster("okr_zatr", "id_ka_umowy");
			// Takes the year from characters 0-3 and the month from characters 5-6, so "2024-03"
			// gives 2024 and 3.
			r = Substring(T[0], 0, 4);
			m = Substring(T[0], 5, 2);
			_r = ToInt(r);
			_m = ToInt(m);
			// Row comparison is lexicographic: (2023,12)<(2024,1) is true, so December 2023 counts
			// as archived.
			SqlSetCommand(" SELECT (:r::int2,:m::int2)<(rok_kal,mc_kal) FROM iksys.moduly WHERE modul= 'P1' ");
			SqlAddParameter("r", _r);
			SqlAddParameter("m", _m);
			SqlOpenQuery();
			A = ReadSelect();
			if (A != null && A[0])
			{
				ShowM("W archiwalnych miesiącach nie można dodawać", "Komunikat");
				result = false;
			}
		}
		public void A06()
		{
			T = ReadField("rok_kal", "mc_kal");
			SqlSetCommand(" SELECT (:r::int2,:m::int2)<(rok_kal,mc_kal) FROM iksys.moduly WHERE modul= 'P1' ");
			SqlAddParameter("r", T[0]);
			SqlAddParameter("m", T[1]);
			SqlOpenQuery();
			A = ReadSelect();
			if (A != null && A[0])
			{
				ShowM("W archiwalnych miesiącach nie można poprawiać", "Komunikat");
				result = false;
			}
		}
		public void A09()
		{
			TA = ReadField("rodzaj", "id_ka_miejsce_prac", "godziny_bz", "godziny_bc_plus", "godziny_bc_minus");
			if (ToString(TA[0]) == "BC" || ToString(TA[0]) == "BZ")
			{
				if (IsEmpty(TA[1]))
				{
					ShowM("Uzupełnij pole kontrakty", "Komunikat");
					result = false;
				}
			}
			// BC also needs godziny_bz and godziny_bc_plus empty; godziny_bc_minus is not checked.
			if (ToString(TA[0]) == "BC")
			{
				if (!IsEmpty(TA[2]) || !IsEmpty(TA[3]))
				{
					ShowM("Dla Banku Czasu pola 'Godziny BZ' i 'Godziny BC dodane' powinny być puste", "Komunikat");
					result = false;
				}
			}
		}
		public void A11()
		{
			T = ReadField("rok_kal", "mc_kal");
			SqlSetCommand(" SELECT (:r::int2,:m::int2)<(rok_kal,mc_kal) FROM iksys.moduly WHERE modul= 'P1' ");
			SqlAddParameter("r", T[0]);
			SqlAddParameter("m", T[1]);
			SqlOpenQuery();
			A = ReadSelect();
			if (A != null && A[0])
			{
				ShowM("W archiwalnych miesiącach nie można kasować", "Komunikat");
				result = false;
			}
		}
		public void A18()
		{
			if (IsEdit())
			{
				var A = ReadField("id_ka_umowy");
				SaveView(":HS32.id_ka_umowy", A[0]);
				ShowPanel("KS_KONTRAKTBC", "godziny");
			}
		}
	}
}
