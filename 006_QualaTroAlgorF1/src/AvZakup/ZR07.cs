/*
 * Handles a correction note linked to an invoice row in ks_faz. A06 warns when the linked invoice
 * is posted and blocked. A09 sets that invoice's icolor2 to 3 when no return date is given. It
 * sets 4 when the return date is on or after the note date, and otherwise rejects the date through
 * result = false. A99 declares the print parameters through WARS.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.AvZakup
{
	public class ZR07 : AlgorBase
	{
		public void A06()
		{
			DN1 = (ReadField(new string[]
			{
				"id_ks_faz"
			}));
			// Skips the lookup entirely when the note has no linked invoice id.
			if (!IsEmpty(DN1[0]))
			{
				SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz ");
				SqlAddParameter("_id_ks_faz", DN1[0]);
				SqlOpenQuery();
				TBlok = (ReadSelect());
				// TBlok[0] is bloka_dekr and TBlok[1] is d_ksieg; both must hold, so a posting
				// date with bloka_dekr false gives 0 and no warning.
				a = ((!IsEmpty(TBlok[1]) && TBlok[0] == true) ? 1 : 0);
				if (a == 1)
				{
					ShowM("Uwaga. Nota dotyczy dokumentu zaksięgowanego.", "Nota korygująca");
				}
			}
		}

		public void A09()
		{
			DN = (ReadField(new string[]
			{
				"d_powr",
				"id_ks_faz",
				"d_noty",
				"id"
			}));
			SqlSetCommand(" SELECT bloka_dekr, d_ksieg FROM ks_faz WHERE id = :_id_ks_faz ");
			SqlAddParameter("_id_ks_faz", DN[1]);
			SqlOpenQuery();
			TBlok = (ReadSelect());
			// An empty return date (DN[0]) sets the linked invoice to state 3 with no date check.
			if (IsEmpty(DN[0]))
			{
				SqlSetCommand(" UPDATE ks_faz SET icolor2 = 3 WHERE id = :_id ");
				SqlAddParameter("_id", DN[1]);
				SqlOpenDml();
				GridRefresh("ZR01", DN[1]);
			}
			else
			{
				// The comparison runs in SQL against the note's stored d_noty, found by note id
				// DN[3], and returns one boolean column; a return date equal to the note date
				// gives true and state 4.
				SqlSetCommand(" SELECT :_d_powr >= d_noty FROM ks_nota_kor WHERE id = :_nota ");
				SqlAddParameter("_nota", DN[3]);
				SqlAddParameter("_d_powr", DN[0]);
				SqlOpenQuery();
				TDane = (ReadSelect());
				if (TDane[0] == true)
				{
					SqlSetCommand(" UPDATE ks_faz SET icolor2 = 4::int2 WHERE id = :_id ");
					SqlAddParameter("_id", DN[1]);
					SqlOpenDml();
					GridRefresh("ZR01", DN[1]);
				}
				else
				{
					ShowM("Data powrotu nie może być wcześniejsza niż data noty!", "Nota korygująca");
					// The invoice colour stays unchanged and result reports the rejection.
					result = false;
				}
			}
		}

		public void A99()
		{
			choiceList = ("");
			dropDownStyle = (0);
			maskEdit = ("");
			widocznosc = (3);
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
			// Two fixed envelope formats built in SQL as v/k pairs.
			sel_koperty = ("select 'DLL'::text as v, 'DLL 110 x 220 okienko L 35 x 90'::text as k union select 'DLP'::text as v, 'DLP 110 x 220 okienko P 35 x 90'::text as k");
			WARS(this, "ComboBox", maxLength, numLength, dotLength, sel_koperty, dropDownStyle, maskEdit, "koperty", "", "", widocznosc, "Format koperty z okienkiem", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data_n", "", "", widocznosc, "Drukować datę wydruku?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			// Lists users ordered by real name, labelled with login and real name, on its own
			// background colour.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select osoba as v, osoba||' '||real_name as k from quadalio.users order by real_name", 1, null, "osoba_w", "", "", widocznosc, "Osoba wystawiająca ", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Firm WELBELOR defaults to 2 copies; every other firm defaults to 1.
			if (idfirm == "WELBELOR")
			{
				WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 2, lessThen, greaterThen);
			}
			else
			{
				WARS(this, "Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kopia", "", "", 1, "Ilość kopii", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
			}
		}
	}
}
