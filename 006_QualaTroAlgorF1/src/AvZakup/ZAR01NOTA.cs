/*
 * Checks and marks correction notes tied to a purchase invoice row in ks_faz, and defines the
 * print parameters for them. A04 rejects a note on a cancelled invoice and A11 rejects deleting
 * one on a booked invoice; both veto by setting result to false. A10 sets the invoice's icolor2
 * marker from the note's return date and A12 clears it. A12 relies on DN3, which only A11 fills,
 * so A11 must run before A12.
 */
namespace QualaTro.Algor.F1.AvZakup
{
#pragma warning disable 1591


	public class ZAR01NOTA : AlgorBase
	{
		public void A04()
		{
			// Only the master row's id is read; it keys the ks_faz lookup below.
			DN2 = ReadFieldMaster(new string[]
			{
				"id"
			});
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id = :_id ", 0);
			SqlAddParameter("_id", DN2[0]);
			SqlOpenQuery(0, null);
			TBlok = ReadSelect(0);
			// TBlok[2] is the anul column, the third column selected.
			if (TBlok[2] == true)
			{
				ShowM("Nie można wystawiać noty do dokumentów anulowanych.", "Nota korygująca", 0, 2);
				result = false;
			}
		}

		public void A10()
		{
			DN = ReadField(new string[]
			{
				"d_powr",
				"id_ks_faz",
				"d_noty",
				"id"
			});
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz ", 0);
			SqlAddParameter("_id_ks_faz", DN[1]);
			SqlOpenQuery(0, null);
			TBlok = ReadSelect(0);
			// With no return date the invoice gets marker 3. With a date it gets 4, but only once
			// the database confirms the date is not before the note's own date.
			if (IsEmpty(DN[0]))
			{
				SqlSetCommand(" UPDATE ks_faz SET icolor2 = 3 WHERE id = :_id ", 0);
				SqlAddParameter("_id", DN[1]);
				SqlOpenDml();
				GridRefresh("ZR01", DN[1]);
			}
			else
			{
				// The comparison runs in SQL, so the single returned column is a boolean: true
				// when d_powr is on or after d_noty of note DN[3].
				SqlSetCommand(" SELECT :_d_powr >= d_noty FROM ks_nota_kor WHERE id = :_nota ", 0);
				SqlAddParameter("_nota", DN[3]);
				SqlAddParameter("_d_powr", DN[0]);
				SqlOpenQuery(0, null);
				TDane = ReadSelect(0);
				if (TDane[0] == true)
				{
					SqlSetCommand(" UPDATE ks_faz SET icolor2 = 4::int2 WHERE id = :_id ", 0);
					SqlAddParameter("_id", DN[1]);
					SqlOpenDml();
					GridRefresh("ZR01", DN[1]);
				}
				else
				{
					ShowM("Data powrotu nie może być wcześniejsza niż data noty!", "Nota korygująca", 0, 2);
				}
			}
		}

		public void A11()
		{
			DN3 = ReadField(new string[]
			{
				"id_ks_faz",
				"dotyczy"
			});
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz ", 0);
			SqlAddParameter("_id_ks_faz", DN3[0]);
			SqlOpenQuery(0, null);
			TBlok = ReadSelect(0);
			// Deletion is blocked only when all three hold: the invoice has a d_ksieg value,
			// bloka_dekr is true, and the note's dotyczy is filled.
			a = (!IsEmpty(TBlok[1]) && TBlok[0] == true && !IsEmpty(DN3[1])) ? 1 : 0;
			if (a == 1)
			{
				ShowM("Nie można usuwać noty do dokumentów zaksięgowanych.", "Nota korygująca", 0, 2);
				result = false;
			}
		}

		public void A12()
		{
			// Clearing icolor2 to null undoes the 3 or 4 marker that A10 set.
			SqlSetCommand(" UPDATE ks_faz SET icolor2 = null::int2 WHERE id = :_id_ks_faz ", 0);
			SqlAddParameter("_id_ks_faz", DN3[0]);
			SqlOpenDml();
			GridRefresh("ZR01", DN3[0]);
		}

		public void A99()
		{
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "kon";
			fieldName = "aa.konto";
			parName = "kkk";
			maxLength = 100;
			numLength = 10;
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// This union supplies the two envelope choices, DLL and DLP, as value/label pairs for
			// the combo below.
			sel_koperty = "select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k";
			WARS("ComboBox", maxLength, numLength, dotLength, sel_koperty, dropDownStyle, maskEdit, "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The "=" and "1" passed as operator and value appear to make the checkbox value 1
			// mean yes.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data_n", "", "", widocznosc, "Drukować datę wydruku?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			// Users are listed as login plus real name, ordered by real name, with dropDownStyle 1
			// instead of the shared 0.
			WARS("ComboBox", maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from iksys.users order by real_name", 1, null, "osoba_w", "", "", widocznosc, "Osoba wystawiająca ", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// For WELBELOR the copies field defaults to 2, for every other firm to 1.
			if (idfirm == "WELBELOR") {
				WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 2, lessThen, greaterThen);
				return;
			}
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
		}
	}
#pragma warning restore 1591
}
