/*
 * Builds the parameter form for this report by registering each input control with WARS, one call
 * per control, in the order they are listed. Inherited default fields are assigned first because
 * most WARS calls pass them straight through as arguments. The controls come in groups:
 * report-type and summation combos fed by inline literal SQL, filter combos fed by dictionary
 * queries, two free-text filters, and "Ukryj" checkboxes. ComboRokMc(true) is called after all of
 * them.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.BudzetObiekt5 {
	public partial class BUDZETWP1 : global::QualaTro.Algor.ReportBase {
		/// <summary>
		/// Every call reassigns the inherited fields before use, so values left over from earlier
		/// code never reach the controls built here.
		/// </summary>
		public void A99 () {
			// These fields are read back as arguments by the WARS calls below, so a change here
			// reaches every control that passes the field through unchanged. For example,
			// widocznosc = 3 reaches only the nwod and temat text boxes; every other call passes a
			// literal 1 or 0 in that slot.
			base.choiceList = "";
			base.dropDownStyle = 0;
			base.maskEdit = "";
			base.widocznosc = 3;
			base.varName = "sli";
			base.fieldName = "indek";
			base.parName = "kkk";
			base.maxLength = 100;
			base.numLength = 10;
			base.dotLength = 0;
			// The three colour strings are semicolon-separated number triples, and every control
			// below receives the same three.
			base.foreColor = "0;0;0";
			base.backColor1 = "230;232;222";
			base.backColor2 = "237;235;224";
			base.gradientStyle = 0;
			base.oper = "";
			base.equal = "";
			base.lessThen = "";
			base.greaterThen = "";
			// The options are a literal SQL union, so this list needs no table and no parameters.
			// Each row gives a value v (codes 1–5) and a label k.
			string ddl_RodzajRap = @"
                            select  1 as v, 'Plan'                    as k union all
                            select  2 as v, 'Wykonanie : bank-obroty' as k union all
                            select  3 as v, 'Plan i Wykonanie : bank-obroty' as k union all
                            select  4 as v, 'Wykonanie' as k union all
                            select  5 as v, 'Plan i Wykonanie'  as k
                          ";
			// The two slots after the control name are empty here, whereas the filter combos below
			// repeat the name in them.
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_RodzajRap, dropDownStyle, maskEdit, "i_rodzrap", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// onlysum is the only control that passes 1 instead of the equal field in that slot;
			// every other call passes equal, which is "".
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "onlysum", "", "", 1, "Tylko podsumowania", foreColor, backColor1, backColor2, gradientStyle, oper, 1, lessThen, greaterThen);
			// Defines one list of summation levels, codes 1–10, and all five Sumowanie combos
			// below share it.
			string ddl_Sumowanie = @"
                            select  1 as v, 'Finansowanie'            as k union all
                            select  2 as v, 'Paragraf'                as k union all
                            select  3 as v, 'Projekt'                 as k union all
                            select  4 as v, 'Zadanie'                 as k union all
                            select  5 as v, 'Koszty 5 zn.'            as k union all
                            select  6 as v, 'Koszty 3 zn.'            as k union all
                            select  7 as v, 'Oddz.+Zlew.+Nwod.+Temat' as k union all
                            select  8 as v, 'Oddz.+Zlew.+Nwod.'       as k union all
                            select  9 as v, 'Oddz.+Zlew.'             as k union all
                            select 10 as v, 'Oddz.'                   as k
                          ";
			// The five levels pick from the same codes, and nothing in this method stops two
			// levels from choosing the same code.
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_Sumowanie, dropDownStyle, maskEdit, "i_sort1", "", "", 1, "Sumowanie   I", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_Sumowanie, dropDownStyle, maskEdit, "i_sort2", "", "", 1, "Sumowanie  II", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_Sumowanie, dropDownStyle, maskEdit, "i_sort3", "", "", 1, "Sumowanie III", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_Sumowanie, dropDownStyle, maskEdit, "i_sort4", "", "", 1, "Sumowanie  IV", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, ddl_Sumowanie, dropDownStyle, maskEdit, "i_sort5", "", "", 1, "Sumowanie   V", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// sql_finan and sql_oddz take no parameters. Every other query below needs :rok, and
			// the sl_subanal ones also need :ksiegi, so those values must be bound before these
			// lists can load.
			string sql_finan = "select finan as v,  finan||' '||finan_nazwa     as k from wpx_finan   order by k";
			// The row comparison (a.rok,a.ksiegi,a.analityka)=(:rok,:ksiegi,'PARW') is PostgreSQL
			// syntax equal to three ANDed equalities, so only the PARW analytics for the given
			// year and ledger are listed.
			string sql_parag = "select s.kods as v, s.kods||' '||s.opis as k from sl_subanal s join sl_anal a on a.id=s.id_sl_anal where (a.rok,a.ksiegi,a.analityka)=(:rok,:ksiegi,'PARW') order by k";
			string sql_proj = "select proj  as v,  proj||' '||proj_nazwa       as k from wpx_proj  where rokkal=:rok  order by k";
			string sql_zadanie = "select s.kods as v, s.kods||' '||s.opis as k from sl_subanal s join sl_anal a on a.id=s.id_sl_anal where (a.rok,a.ksiegi,a.analityka)=(:rok,:ksiegi,'ZADANIE') order by k";
			// The analityka text is cast to text on both sides, and either PK4 or PK7 qualifies.
			// sql_kosz5 on the next line has the same text, so the Koszty 3zn and Koszty 5zn
			// combos list the same codes.
			string sql_kosz3 = "select s.kods as v, s.kods||' '||s.opis as k from sl_anal a join sl_subanal s on a.id=s.id_sl_anal where (a.rok,a.ksiegi) = (:rok,:ksiegi) and (a.analityka::text = 'PK4'::text OR a.analityka::text = 'PK7'::text) order by k";
			string sql_kosz5 = "select s.kods as v, s.kods||' '||s.opis as k from sl_anal a join sl_subanal s on a.id=s.id_sl_anal where (a.rok,a.ksiegi) = (:rok,:ksiegi) and (a.analityka::text = 'PK4'::text OR a.analityka::text = 'PK7'::text) order by k";
			string sql_oddz = "select oddz as v,  oddz||' '||oddz_nazwa                        as k from wpx_oddz    order by k";
			// Branches are limited to the oddz taken from one row of iksys.nf_cnf, chosen with
			// limit 1 and no ordering. If that table is empty, the subquery yields null, oddz =
			// null matches nothing, and the list is empty.
			string sql_zlew = "select zlew as v,  oddz||' '||zlew||' '||zlew_nazwa             as k from wpx_zlew where oddz=(SELECT idoddz FROM iksys.nf_cnf limit 1)  order by k";
			// The filter combos pass "C" as the mask instead of the default empty maskEdit, and ""
			// as oper. They repeat the control name in all three name slots.
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_finan, dropDownStyle, "C", "finan", "finan", "finan", 1, "Finansowanie", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_parag, dropDownStyle, "C", "parag", "parag", "parag", 1, "Paragraf", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_proj, dropDownStyle, "C", "proj", "proj", "proj", 1, "Projekt", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_zadanie, dropDownStyle, "C", "zadanie", "zadanie", "zadanie", 1, "Zadanie", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_kosz3, dropDownStyle, "C", "kosz3", "kosz3", "kosz3", 1, "Koszty 3zn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_kosz5, dropDownStyle, "C", "kosz5", "kosz5", "kosz5", 1, "Koszty 5zn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_oddz, dropDownStyle, "C", "oddz", "oddz", "oddz", 1, "Oddział", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS ("ComboBox", maxLength, numLength, dotLength, sql_zlew, dropDownStyle, "C", "zlew", "zlew", "zlew", 1, "Zlewnia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The text boxes take the default empty choiceList, so they offer no list. They are
			// the only calls that pass widocznosc (3) in the slot where the others pass 1 or 0.
			WARS ("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nwod", "nwod", "nwod", widocznosc, "Nadzór wodny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "temat", "temat", "temat", widocznosc, "Temat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Each "Ukryj" checkbox passes 0 in the slot where the combos pass 1. Its name is "u_"
			// plus the name of the filter control it relates to (u_finan for finan, u_zlew for
			// zlew).
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_finan", "", "", 0, "Ukryj Finansowanie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_parag", "", "", 0, "Ukryj Paragraf", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_proj", "", "", 0, "Ukryj Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_zadanie", "", "", 0, "Ukryj Zadanie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_kosz3", "", "", 0, "Ukryj Koszty 3zn", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_kosz5", "", "", 0, "Ukryj Koszty 5zn", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_oddz", "", "", 0, "Ukryj Oddzial", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_zlew", "", "", 0, "Ukryj Zlewnie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_nwod", "", "", 0, "Ukryj Nadzór wodny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_temat", "", "", 0, "Ukryj Temat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// These last four checkboxes use u_ names (u_n_kw_p, u_m_kw_w, u_n_kw_w, u_n_kw_s)
			// that match none of the filter controls above; their labels refer to plan and
			// execution amounts.
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_n_kw_p", "", "", 0, "Ukryj Kwote planu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_m_kw_w", "", "", 0, "Ukryj Kwote mc wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_n_kw_w", "", "", 0, "Ukryj Kwote narast.wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS ("CheckBox", maxLength, numLength, dotLength, "", dropDownStyle, maskEdit, "u_n_kw_s", "", "", 0, "Ukryj Kwote pozost.do wykonania", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Called only after every WARS call, so it runs once the whole parameter list above
			// has been registered.
			ComboRokMc (true);
		}
	}
}
