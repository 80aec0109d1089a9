/*
 * Builds the parameter form for report A99. It first runs the "ROZSELECT" algorithm with code 99,
 * then registers the report's input controls one WARS call at a time. Each call gives a control
 * kind, a field name, a caption and a shared set of styling and comparison fields. Combo boxes
 * draw their choices from SQL whose v column is the value and k column the label. Two extra
 * filters are added only for the firm ids tested, and three interest flags are then switched on.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZenteTroWal
{
	public partial class RNALKONAUBWAL:ReportBase
	{
		public void A99 ()
		{
			RunAlgor ("ROZSELECT",99);
			
			// Lists each distinct currency symbol from ks_waluta except PLN, using the symbol as
			// both value and label; this row passes 1 where most following rows pass 0.
			WARS("ComboBox",maxLength,numLength,dotLength,"select distinct symbw as v,symbw as k  from ks_waluta where symbw<>\'PLN\' order by k",dropDownStyle,maskEdit,"symbw","","",1,"Symbol waluty",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// A two-row SQL union limits the sort choice to '1' or '2'; the fixed-choice combos
			// pass 1 in place of the shared dropDownStyle field.
			WARS ("ComboBox",maxLength,numLength,dotLength,"select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortg","","",0,"Sort główny  1 konto, 2-nazwa kontrahenta ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("ComboBox",maxLength,numLength,dotLength,"select '1' as v, '1' as k union select '2' as v, '2' as k",1,maskEdit,"sortf","","",0,"Sort faktury 1 termin pł. 2- mc obl",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("ComboBox",maxLength,numLength,dotLength,"select 'A' as v, 'A' as k union select 'Z' as v, 'Z' as k",1,maskEdit,"zl_ak","","",0,"Drukować :  A akwizytor Z zlecenie",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Currency amounts are sized as 10 digits with 2 after the decimal point.
			WARS ("Currency",maxLength,10,2,choiceList,dropDownStyle,maskEdit,"skonta","","",0,"Saldo konta",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("Currency",maxLength,10,2,choiceList,dropDownStyle,maskEdit,"skompen","","",0,"Saldo N i Z kontrahenta",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Passes a literal "=" operator and an empty comparison value, where most rows pass
			// the shared oper and equal fields.
			WARS ("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset","","",0,"Drukować kolumny z odsetkami ? (zł)",foreColor,backColor1,backColor2,gradientStyle,"=","",lessThen,greaterThen);
			WARS ("Currency",maxLength,10,2,choiceList,dropDownStyle,maskEdit,"sodset","","",0,"Suma odsetek (zł)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odsetw","","",0,"Drukować kolumny z odsetkami ? ($)",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
			WARS ("Currency",maxLength,10,2,choiceList,dropDownStyle,maskEdit,"sodsetw","","",0,"Suma odsetek ($)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"odset_zw","","",0,"Drukować kolumny z odsetkami ? (zł+$)",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
			WARS ("ComboBox",maxLength,numLength,dotLength,"select 'T' as v, 'T' as k union select 'N' as v, 'N' as k",1,maskEdit,"union_fz","","",0,"Uwzględnić niedekretowane faktury zakupu T/N",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS ("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_ods_f","","",0,"Uwzględnić odsetki od sald niezapłaconych ? ",foreColor,backColor1,backColor2,gradientStyle,oper,"",lessThen,greaterThen);
			// Unlike the other check boxes, this one gives "0" as the comparison value.
			WARS ("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"druk_dl_opis","","",0,"Drukować opis zdarzenia w oddzielnej lini ?",foreColor,backColor1,backColor2,gradientStyle,oper,"0",lessThen,greaterThen);
			idf = IdFirm ();
			// Only the WELBELOR and DEM companies get the project and order-number filters.
			if (Contains ("WELBELOR,DEM", idf)) {
				// Labels each project as year/register/number.suffix, with the number zero-padded
				// to four digits, so 7 becomes 0007; when the left join finds no register,
				// PostgreSQL concatenation with a null yields a null label.
				pro = @"
            	select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k
            	from produkcja.projekt p
            	left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr order by k
                 ";
				// The field name pr_pr.id fills all three name slots, and visibility comes from
				// the widocznosc field.
				WARS ("ComboBox", maxLength, numLength, dotLength, pro, dropDownStyle, "","pr_pr.id","pr_pr.id","pr_pr.id", widocznosc,"Projekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS ("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"pr_pr.nr_zlec_obcy","pr_pr.nr_zlec_obcy","pr_pr.nr_zlec_obcy",1, "Numer zamówienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			}
			// These three fields are set true on every run, after all parameters are registered,
			// whatever the firm.
			odset = true; odset_w = true;druk_ods_f=true;
		}
		
	}
}
