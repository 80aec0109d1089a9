/*
 * Sets up the parameter controls for one report step on a partial report class. It runs an
 * algorithm step, then makes a fixed series of WARS calls that pass a control kind ("ComboBox",
 * "Currency", "CheckBox", "TextBox"), a field name and a Polish label. Two more controls are added
 * only when the firm id passes a check. Three flags are set at the end.
 */
using System.Linq;

using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTro
{
    public partial class RNALKONAUB : ReportBase
    {
        /// <summary>
        /// The steps run in a set order: RunAlgor first, then the fixed WARS calls, then the
        /// firm-dependent calls, then the flag assignments.
        /// </summary>
        public void A99()
        {
			// RunAlgor is called with "ROZSELECT" and 99 before any control is registered.
			RunAlgor("ROZSELECT", 99);
			// The choice list here is an inline SQL union returning v/k pairs, so the combo offers
			// exactly '1' and '2'. The literal 1 takes the dropDownStyle slot.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortg", "", "", 1, "Sort główny  1 konto, 2-nazwa kontrahenta ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k union select '2' as v, '2' as k", 1, maskEdit, "sortf", "", "", 1, "Sort faktury 1 termin pł. 2- mc obl", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k", 1, maskEdit, "zl_ak", "", "", 1, "Drukować :  A akwizytor Z zlecenie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Currency controls pass 10 and 2 in place of numLength and dotLength. They pass 3
			// where most other controls pass 1 or 0.
			WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skonta", "", "", 3, "Saldo konta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "skompen", "", "", 3, "Saldo N i Z kontrahenta", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// This checkbox alone passes the literals "=" and "" instead of oper and equal.
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset", "", "", 1, "Drukować kolumny z odsetkami ? (zł)", foreColor, backColor1, backColor2, gradientStyle, "=", "", lessThen, greaterThen);
			WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodset", "", "", 3, "Suma odsetek (zł)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The "$" controls and the combined "zł+$" control pass 0 where the "zł" ones pass 1
			// or 3.
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odsetw", "", "", 0, "Drukować kolumny z odsetkami ? ($)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
			WARS(this, "Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "sodsetw", "", "", 0, "Suma odsetek ($)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "odset_zw", "", "", 0, "Drukować kolumny z odsetkami ? (zł+$)", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'T' as v, 'T' as k union select 'N' as v, 'N' as k", 1, maskEdit, "union_fz", "", "", 1, "Uwzględnić niedekretowane faktury zakupu T/N", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_ods_f", "", "", 1, "Uwzględnić odsetki od sald niezapłaconych ? ", foreColor, backColor1, backColor2, gradientStyle, oper, "", lessThen, greaterThen);
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_dl_opis", "", "", 1, "Drukować opis zdarzenia w oddzielnej lini ?", foreColor, backColor1, backColor2, gradientStyle, oper, "0", lessThen, greaterThen);
			// In the shown code, idf is read only by the firm check below.
			idf = IdFirm();
				// The check is a substring match on the comma-joined string, so any id that
				// appears inside "WELBELOR,DEM" passes, including a partial code or the comma itself.
				if("WELBELOR,DEM".Contains(idf)) { 
				    // The label k joins the year, the register and a zero-padded project number (7
				    // becomes '0007') with nr_projekt2. Because of the left join, a project with
				    // no register yields a null k under PostgreSQL ||.
				    pro = @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";

					// Unlike the others, this call uses widocznosc for the visibility-like slot
					// and passes "" for maskEdit.
					WARS(this, "ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "","pr_pr.id","pr_pr.id","pr_pr.id", widocznosc, "Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

					WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pr_pr.nr_zlec_obcy","pr_pr.nr_zlec_obcy","pr_pr.nr_zlec_obcy", 1, "Numer zamówienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

				}
			// These three flags are set true on every call, whatever the firm.
			odset = true;
			odset_w = true;
			druk_ods_f = true;
        }
    }
}
