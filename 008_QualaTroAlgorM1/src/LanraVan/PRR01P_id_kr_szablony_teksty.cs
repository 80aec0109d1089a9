/*
 * Copies text settings from a row of kraty.kr_szablony_teksty into the current record's fields,
 * keyed by the id held in field id_kr_szablony_teksty. A01 saves that id into OLDREC. A03 then,
 * for a new record, loads the row at once, and for an existing record loads it only when the id
 * differs from OLDREC and ShowM returns 6. In both paths the nineteen selected columns go into
 * fields of the same names.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01P_id_kr_szablony_teksty : AlgorBase
	{
		//PRR01P_id_kr_szablony_teksty
		public void A01()
		{
			// This snapshot is the baseline that A03 compares against, so A01 must run before A03
			// for a change to be detected.
			OLDREC = ReadField("id_kr_szablony_teksty");
		}

		public void A03()
		{
			r = IsNewRecord();
			if (r)
			{
				TGr = ReadField("id_kr_szablony_teksty");
				// An empty id skips the lookup and leaves the text fields untouched.
				if (!IsEmpty(TGr[0]))
				{
					s1 = " select id_kr_teksty_a, id_kr_teksty_b,\r\n            \t\t\t\t\t   id_kr_teksty_c, id_kr_teksty_d,\r\n            \t\t\t\t\t   id_kr_teksty_e, id_kr_teksty_f,\r\n            \t\t\t\t\t   id_kr_teksty_g, id_kr_teksty_h,\r\n            \t\t\t\t\t   tabela, stopka, tytul, tytul_cd,\r\n            \t\t\t\t\t   druk_aprob, druk_nr, druk_dane_dod,\r\n            \t\t\t\t\t   druk_ilosc, druk_cena, druk_wartosci, druk_slownie\r\n            \t\t\t    from kraty.kr_szablony_teksty\r\n            \t\t\t    where id=:_w";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("_w", TGr[0]);
					SqlOpenQuery();
					TS = ReadSelect();
					if (IsSelect)
					{
						// TS indices follow the SELECT column order, so adding or reordering a
						// column means shifting every index here and in the second copy below.
						SaveField("id_kr_teksty_a", TS[0], "id_kr_teksty_b", TS[1], "id_kr_teksty_c", TS[2], "id_kr_teksty_d", TS[3], "id_kr_teksty_e", TS[4], "id_kr_teksty_f", TS[5], "id_kr_teksty_g", TS[6], "id_kr_teksty_h", TS[7], "tabela", TS[8], "stopka", TS[9], "tytul", TS[10], "tytul_cd", TS[11], "druk_aprob", TS[12], "druk_nr", TS[13], "druk_dane_dod", TS[14], "druk_ilosc", TS[15], "druk_cena", TS[16], "druk_wartosci", TS[17], "druk_slownie", TS[18]);
						return;
					}
				}
			}
			else
			{
				T = ReadField("id_kr_szablony_teksty");
				TO = ReadFieldOld("id_kr_szablony_teksty");
				// Only element 0 is compared, and against the A01 snapshot, so the prompt appears
				// only for a change made since A01 ran.
				if (!Equals(T[0], OLDREC[0]))
				{
					y = ShowM("Nastąpiła zmiana Wersji szablonu - zmienić opisy Punktów A - H?", "Komunikat", 4, 1);
					if (y == 6)
					{
						s1 = "\r\n            \t\t            select id_kr_teksty_a, id_kr_teksty_b,\r\n            \t\t\t\t\t\t   id_kr_teksty_c, id_kr_teksty_d,\r\n            \t\t\t\t\t\t   id_kr_teksty_e, id_kr_teksty_f,\r\n            \t\t\t\t\t\t   id_kr_teksty_g, id_kr_teksty_h,\r\n            \t\t\t\t\t\t   tabela, stopka, tytul, tytul_cd,\r\n            \t\t\t\t\t\t   druk_aprob, druk_nr, druk_dane_dod,\r\n            \t\t\t\t\t\t   druk_ilosc, druk_cena, druk_wartosci, druk_slownie\r\n            \t\t\t\t    from kraty.kr_szablony_teksty\r\n            \t\t\t\t    where id=:_w\r\n            \t\t\t";
						SqlSetCommand(s1);
						SqlAddParameterT<long>("_w", T[0]);
						SqlOpenQuery();
						TS = ReadSelect();
						// When no row matches the id, the fields keep their current values.
						if (IsSelect)
						{
							SaveField("id_kr_teksty_a", TS[0], "id_kr_teksty_b", TS[1], "id_kr_teksty_c", TS[2], "id_kr_teksty_d", TS[3], "id_kr_teksty_e", TS[4], "id_kr_teksty_f", TS[5], "id_kr_teksty_g", TS[6], "id_kr_teksty_h", TS[7], "tabela", TS[8], "stopka", TS[9], "tytul", TS[10], "tytul_cd", TS[11], "druk_aprob", TS[12], "druk_nr", TS[13], "druk_dane_dod", TS[14], "druk_ilosc", TS[15], "druk_cena", TS[16], "druk_wartosci", TS[17], "druk_slownie", TS[18]);
						}
					}
				}
			}
			return;
		}
	}
}
